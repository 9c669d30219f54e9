/*
 * A serializable pair of top and bottom spike row design objects, set in the Inspector and read
 * through getters.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SpikeRowDesignPairs {
    [SerializeField]
    private GameObject topSpikesDesign;
    [SerializeField]
    private GameObject bottomSpikesDesign;

    public GameObject GetTopSpikeRowDesign() {
        return topSpikesDesign;
    }

    public GameObject GetBottomSpikeRowDesign() {
        return bottomSpikesDesign;
    }
}
