/*
 * Carries one level as exchanged with the server, serialized with MessagePack. Each property has a
 * fixed integer [Key], so the payload is read by position rather than by property name; the keys
 * run from 0 through 20 with no gaps. The parameterless constructor lets the object be created
 * empty and filled afterwards, while the other constructor sets the properties from its arguments
 * in one call.
 */
using System;
using System.Collections.Generic;
using MessagePack;

/// <summary> An class containing information required of each level. </summary>
[MessagePackObject] public class ServerLevelData {

    /// <summary>
    /// The key numbers define the serialized layout. Renumbering, reusing or removing one would
    /// make data written with the old layout load into the wrong properties, so any new property
    /// needs a new number after 20.
    /// </summary>
    [Key(0)]  public bool Featured                                  { get; set; }
    [Key(1)]  public bool EndLevelAfterLine                         { get; set; }

    [Key(2)]  public int ID                                         { get; set; }
    [Key(3)]  public int Rating                                     { get; set; }
    [Key(4)]  public int PlaylistID                                 { get; set; }
    [Key(5)]  public int AlbumID                                    { get; set; }
    [Key(6)]  public int SongID                                     { get; set; }

    [Key(7)]  public int SpikeRowID                                 { get; set; }
    [Key(8)]  public int VehicleID                                  { get; set; }
    [Key(9)]  public int GroundID                                   { get; set; }
    [Key(10)] public int WhiteBackgroundID                          { get; set; }
    [Key(11)] public int Length                                     { get; set; }
    
    [Key(12)] public int Downloads                                  { get; set; }
    [Key(13)] public int Loves                                      { get; set; }
    /// <summary>
    /// The full constructor takes no version argument, so Version stays 0 unless it is set after
    /// construction or filled in by deserialization.
    /// </summary>
    [Key(14)] public int Version                                    { get; set; }

    [Key(15)] public string Name                                    { get; set; }
    [Key(16)] public string Username                                { get; set; }
    [Key(17)] public string Description                             { get; set; }

    [Key(18)] public string SongName                                { get; set; }
    [Key(19)] public List<ObstacleData> ObstacleData                { get; set; }
    [Key(20)] public List<MusicLineData> MusicLineData              { get; set; }

    /// <summary>
    /// Leaves every property at its default until it is set afterwards: null for the strings and
    /// lists, and zero or false for the rest.
    /// </summary>
    public ServerLevelData() {}

    /// <summary> Constructor for the class. </summary>
    public ServerLevelData(bool featured, bool afterLine, int id, int rating, int playlist, int album, int song, int spikeRow, int vehicle, int ground, 
                           int whiteBackground, int length, int downloads, int loves, string name, string username, 
                           string description, string songName, List<ObstacleData> oData, List<MusicLineData> lData) {
        Featured           = featured;
        EndLevelAfterLine  = afterLine;

        ID                 = id;
        Rating             = rating;
        PlaylistID         = playlist;
        AlbumID            = album;
        SongID             = song;
        SpikeRowID         = spikeRow;
        VehicleID          = vehicle;
        GroundID           = ground;
        WhiteBackgroundID  = whiteBackground;
        Length             = length;
        Downloads          = downloads;
        Loves              = loves;

        Name               = name;
        Username           = username;
        Description        = description;
        SongName           = songName;
        ObstacleData       = oData;
        MusicLineData      = lData;
    }
}
