using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary> A class that contains data about a level. </summary>
[Serializable] public class LevelData {
    // ~~~ Core data ~~~
    private int rating;
    private int playlistID;
    private int albumID;
    private int songID;
    private int topSpikesDesignID;
    private int bottomSpikesDesignID;
    private int vehicleID;
    private int groundID;
    private int whiteBGDesignID;
    private int length;
    /// <summary>
    /// The constructor assigns every field, so these initial values are always replaced, with null
    /// if null is passed in.
    /// </summary>
    private string name              = string.Empty;
    private string description       = string.Empty;
    private string songName          = string.Empty;
    private List<ObstacleData> obstacleData = new List<ObstacleData>();
    private List<MusicLineData> musicLineData = new List<MusicLineData>();
    /// <summary>
    /// Each marker is one float array. Its length is not checked here.
    /// </summary>
    private List<float[]> musicLineMarkerPositions = new List<float[]>();

    private bool isOnServer;
    private string username = string.Empty;
    /// <summary>
    /// The grid size holds two entries, width then height, as the constructor builds it.
    /// </summary>
    private int[] gridSize  = new int[2];
    private bool endLevelAfterLine = true;


    // ~~~ Server data ~~~
    private int levelLocalID;
    private int levelServerID;
    private int downloads;
    private int loves;
    private int version;
    private bool featured;
    
    /// <summary>
    /// This flag has no setter, so it is set only by the constructor.
    /// </summary>
    private bool fixedSpeedBoosters;

    /// <summary> Constructor for the class. </summary>
    public LevelData(int localID, int serverID, string name, string description, int rating, int playlist, 
                     int album, int song, List<ObstacleData> obData, List<MusicLineData> mlData, List<float[]> mlMarkerPositions,
                     int topSpikesDesign, int bottomSpikesDesign, int vehicle, int ground, int whiteBG, int length, string songName, string username, 
                     int downloads, int loves, int version, int gridWidth, int gridHeight, bool fixedSpeedBoosters, bool endLevelAfterLine, bool isFeatured, bool onServer){
        
        // ~~~ Core data ~~~
        this.levelLocalID = localID;
        this.levelServerID = serverID;
        this.name          = name;
        this.description   = description;
        
        this.rating        = rating;
        playlistID         = playlist;
        albumID            = album;
        songID             = song;
        // The lists are kept by reference, not copied. Later edits to the caller's lists show up
        // in this level.
        obstacleData       = obData;
        musicLineData      = mlData;
        this.musicLineMarkerPositions = mlMarkerPositions;
        this.topSpikesDesignID    = topSpikesDesign;
        this.bottomSpikesDesignID = bottomSpikesDesign;
        vehicleID          = vehicle;
        groundID           = ground;
        whiteBGDesignID    = whiteBG;
        this.length        = length;
        this.songName      = songName;
        this.username      = username;
        
        // ~~~ Server data ~~~
        this.downloads = downloads;
        this.loves = loves;
        this.version = version;
        this.fixedSpeedBoosters = fixedSpeedBoosters;
        this.featured = isFeatured;
        this.isOnServer = onServer;
        // A new two-element array, width at index 0 and height at index 1, is what GetGridSize
        // returns.
        this.gridSize = new int[] {gridWidth, gridHeight};
        this.endLevelAfterLine = endLevelAfterLine;
    }

    /// <summary> Sets the name. </summary>
    /// <param name="str">New value.</param>
    public void SetName(string str) {
        name = str;
    }

    /// <summary> Gets the name. </summary>
    public string GetName() {
        return name;
    }

    /// <summary> Sets the description. </summary>
    /// <param name="desc">New value.</param>
    public void SetDescription(string desc) {
        description = desc;
    }

    /// <summary> Gets the description. </summary>
    public string GetDescription() {
        return description;
    }

    /// <summary> Sets the rating. </summary>
    /// <param name="value">New value.</param>
    public void SetRating(int value) {
        rating = value;
    }

    /// <summary> Gets the rating. </summary>
    public int GetRating() {
        return rating;
    }

    /// <summary> Gets the associated playlist ID. </summary>
    /// <returns> The playlist ID. </returns>
    public int GetPlaylistID() {
        return playlistID;
    }

    /// <summary> Gets the album ID. </summary>
    /// <returns> The album ID. </returns>
    public int GetAlbumID() {
        return albumID;
    }

    /// <summary> Gets the song ID. </summary>
    /// <returns> The song ID. </returns>
    public int GetSongID() {
        return songID;
    }

    /// <summary> Gets the song name. </summary>
    /// <returns> The song name. </returns>
    public string GetSongName() {
        return songName;
    }

    /// <summary> Sets the song name. </summary>
    /// <param name="name">The new song name.</param>
    public void SetSongName(string name) {
        songName = name;
    }

    /// <summary> Gets the top spikes row design ID. </summary>
    /// <returns> The top spikes row design ID. </returns>
    public int GetTopSpikesDesignID() {
        return topSpikesDesignID;
    }

    /// <summary> Gets the bottom spikes row design ID. </summary>
    /// <returns> The bottom spikes row design ID. </returns>
    public int GetBottomSpikesDesignID() {
        return bottomSpikesDesignID;
    }

    /// <summary> Gets the vehicle ID. </summary>
    /// <returns> The vehicle ID. </returns>
    public int GetVehicleID() {
        return vehicleID;
    }

    /// <summary> Gets the ground design ID. </summary>
    /// <returns> The ground design ID. </returns>
    public int GetGroundID() {
        return groundID;
    }

    /// <summary> Gets the white background design ID. </summary>
    /// <returns> The white background design ID. </returns>
    public int GetWhiteBackgroundID() {
        return whiteBGDesignID;
    }

    /// <summary> Gets the length. </summary>
    /// <returns> The length. </returns>
    public int GetLength() {
        return length;
    }

    /// <summary> Sets the length. </summary>
    /// <param name="value">The new value.</param>
    public void SetLength(int value) {
        length = value;
    }

    /// <summary> Gets the obstacle data list. </summary>
    /// <returns> The obstacle list. </returns>
    public List<ObstacleData> GetObstacleData() {
        // This returns the stored list itself, so adding or removing obstacles changes this level.
        // It is null if the constructor was given null.
        return obstacleData;
    }

    /// <summary> Gets the music line data list. </summary>
    /// <returns> The music line data list. </returns>
    public List<MusicLineData> GetMusicLineData() {
        // This returns the stored list itself, so changes to it change this level. It is null if
        // the constructor was given null.
        return musicLineData;
    }

    /// <summary> Gets the positions of the music line markers. </summary>
    public List<float[]> GetMusicLineMarkerPositions() {
        // On null, a fresh empty list is returned but not stored. Items added to it are lost, so
        // use SetMusicLineMarkerPositions.
        return musicLineMarkerPositions ?? new List<float[]>();
    }

    /// <summary> Sets the positions of the music lines markers. </summary>
    public void SetMusicLineMarkerPositions(List<float[]> markerPositions) {
        musicLineMarkerPositions = markerPositions;
    }

    /// <summary> Gets whether the level is on the server. </summary>
    /// <returns> The flag. </returns>
    public bool GetServerFlag() {
        return isOnServer;
    }

    /// <summary> Sets whether the level is on the server. </summary>
    /// <param name="value">The new flag.</param>
    public void SetServerFlag(bool value) {
        // The server flag and levelServerID are kept separately. Setting one never changes the
        // other.
        isOnServer = value;
    }

    /// <summary> Sets the server ID. </summary>
    /// <param name="ID">The new ID.</param>
    public void SetServerID(int ID) {
        levelServerID = ID;
    }

    /// <summary> Gets the server_ID. </summary>
    /// <returns> The server_ID. </returns>
    public int GetServerID() {
        return levelServerID;
    }

    /// <summary> Gets the local ID. </summary>
    /// <returns> The local ID. </returns>
    public int GetLocalID() {
        return levelLocalID;
    }

    /// <summary> Sets the local ID. </summary>
    /// <param name="ID">The new ID.</param>
    public void SetLocalID(int ID) {
        levelLocalID = ID;
    }

    /// <summary> Sets the username of the creator. </summary>
    /// <param name="name">The new value.</param>
    public void SetUsername(string name) {
        username = name;
    }

    /// <summary> Gets the username of the creator. </summary>
    /// <returns> The username. </returns>
    public string GetUsername() {
        return username;
    }

    /// <summary> Gets the downloads. </summary>
    /// <returns> The downloads. </returns>
    public int GetDownloads() {
        return downloads;
    }

    /// <summary> Sets the downloads. </summary>
    /// <param name="value">New value.</param>
    public void SetDownloads(int value) {
        downloads = value;
    }

    /// <summary> Gets the loves (likes and dislikes together). </summary>
    /// <returns> The loves. </returns>
    public int GetLoves() {
        return loves;
    }

    /// <summary> Sets the loves (likes and dislikes together). </summary>
    /// <param name="value">New value.</param>
    public void SetLoves(int value) {
        loves = value;
    }

    /// <summary> Gets the version. </summary>
    /// <returns> The version. </returns>
    public int GetVersion() {
        return version;
    }

    /// <summary> Sets the version. </summary>
    /// <param name="value">New value.</param>
    public void SetVersion(int value) {
        version = value;
    }

    /// <summary> Gets the featured flag. </summary>
    /// <returns> The featured flag. </returns>
    public bool GetFeaturedFlag() {
        return featured;
    }

    /// <summary> Sets the featured flag. </summary>
    /// <param name="value">New value.</param>
    public void SetFeaturedFlag(bool value) {
        featured = value;
    }

    /// <summary> Gets the grid size. </summary>
    /// <returns> The grid size. </returns>
    public int[] GetGridSize() {
        // On null, a detached [0, 0] is returned. Writing into it does not change the level.
        return gridSize ?? new int[2];
    }

    /// <summary> Gets the fix speed booster flag. </summary>
    public bool GetSpeedBoosterFixFlag() {
        return fixedSpeedBoosters;
    }

    /// <summary> Gets whether or not the level ends after the line obstacle. </summary>
    public bool GetEndLevelAfterLineFlag() {
        return endLevelAfterLine;
    }
}
