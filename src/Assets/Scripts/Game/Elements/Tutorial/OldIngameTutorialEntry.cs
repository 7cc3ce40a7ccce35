/*
 * Inspector-serialized tutorial step data: OldIngameTutorial finds an OldIngameTutorailEntry by
 * type to get its arrows, localization key and kennel flag, while TutorailEntry adds block flags,
 * coordinates and follow-up frame tutorials.
 */
using UnityEngine;

[System.Serializable]
public class OldIngameTutorailEntry 
{
	public OldIngameTutorialTypes type;
	public GameObject arrow;
	public GameObject secondArrow;
	public string text;
    public bool isKennelTutorial;
}


[System.Serializable]
public class TutorailEntry
{
    public TutorialTypes type;
    public GameObject arrow;
    public GameObject secondArrow;
    public string text;
    public bool isKennelTutorial;
    public bool blockSpeakLeo;
    public bool blockSpeakChest;
    public bool blockDig;
    public bool blockInventory;
    public bool blockMove;

    public IVector2 blockCoords;

    public FrameTutorialTypes[] tutorialOnEnd;
}
