/*
 * Holds one level's settings and content as public get/set properties on a [Serializable] class,
 * so the whole object can be written to a local file and read back. The parameterless constructor
 * leaves every property at its default, so a serializer can build the object first and fill the
 * properties afterwards. The full constructor sets every property at once from its arguments.
 * Unlike LevelData, it keeps a single SpikeRowID and no server counts such as downloads, loves or
 * username.
 */
using System;
using System.Collections.Generic;

/// <summary> Stores a level's information locally to be written to a file. </summary>
[Serializable] public class LocalLevelData
{
    // Core level data
    public bool IsOnServer                                  { get; set; }
    public bool FixedSpeedBoosters                          { get; set; }
    public bool EndLevelAfterLine                           { get; set; }
    public int LocalID                                      { get; set; }
    public int ServerID                                     { get; set; }
    public int Rating                                       { get; set; }
    public int PlaylistID                                   { get; set; }
    public int AlbumID                                      { get; set; }
    public int SongID                                       { get; set; }
    public int SpikeRowID                                   { get; set; }

    // Backgrounds/design
    public int VehicleID                                    { get; set; }
    public int GroundID                                     { get; set; }
    public int WhiteBackgroundID                            { get; set; }
    
    // Level info
    public int Length                                       { get; set; }
    public string Name                                      { get; set; }
    public string Description                               { get; set; }
    public string SongName                                  { get; set; }
    public int[] GridSize                                   { get; set; }

    // All level data
    public List<ObstacleData> ObstacleData                  { get; set; }
    public List<MusicLineData> MusicLineData                { get; set; }
    public List<float[]> StartPositions                     { get; set; }

    /// <summary>
    /// Strings, GridSize and all three lists start as null here, so code that reads a loaded object
    /// must allow for null wherever the file left a value out.
    /// </summary>
    public LocalLevelData() {}

    /// <summary> Constructor for the class. </summary>
    public LocalLevelData(bool onServer, bool speedBoosters, bool afterLine, int lID, int sID, int rating, int playlist, int album, int song, int spikeRow,
                          int vehicleID, int ground, int whiteBG, int length, string name, string description, string songName, int[] size,
                          List<ObstacleData> oData, List<MusicLineData> lData, List<float[]> sPositions) {
        IsOnServer         = onServer;
        FixedSpeedBoosters = speedBoosters;
        EndLevelAfterLine  = afterLine;
        LocalID            = lID;
        ServerID           = sID;
        Rating             = rating;
        PlaylistID         = playlist; 
        AlbumID            = album;    
        SongID             = song;     
        SpikeRowID         = spikeRow;

        VehicleID          = vehicleID;
        GroundID           = ground;   
        WhiteBackgroundID  = whiteBG;

        Length             = length;   
        Name               = name;     
        Description        = description;
        SongName           = songName;
        // GridSize and the three lists below store the caller's own references, not copies, so
        // later edits to those arrays or lists through the caller also change this object.
        GridSize           = size;
        
        ObstacleData       = oData;    
        MusicLineData      = lData;    
        StartPositions     = sPositions;
    }
}
