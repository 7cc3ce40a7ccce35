/*
 * Runs one in-game tutorial step at a time. Starting a step finds its entry by type in the
 * inspector array, scales in its localized text and shows its arrows, and the step stays current
 * until FinishTutorial or ResetTutorial clears it. Static entry points forward to the single
 * instance set in the constructor; SetKey and GetKey need that instance to exist. Step states live
 * in an in-memory dictionary, and only FINISHED is saved to PlayerPrefs, so other states are lost
 * on restart. After a finish, the label is hidden half a second later, and CheckOtherTutorials may
 * then start the MOVE step if it has never started.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SmartLocalization.Editor;
using ExEvent;

public class OldIngameTutorial : EventBehaviour
{
    
    private const string FOOD_KEY = "TutorialFirstFood";

    public static OldIngameTutorial instance;

	public TutorialText text;
    public LocalizedText _localizedText;
    public LocalizedText localizedText
    {
        get
        {
            // The LocalizedText is added to the label's object the first time it is needed, so the
            // inspector field may be left empty.
            if (_localizedText == null) {
                _localizedText = text.text.gameObject.AddComponent<LocalizedText>();
            }
            
            return _localizedText;
        }
    }

	public OldIngameTutorailEntry[] tutorial;

	private OldIngameTutorailEntry _currentTutorial;
	private OldIngameTutorailEntry currentTutorial
	{
		get
		{
			return _currentTutorial;
		}
		set
		{
			_currentTutorial = value;
		}
	}

	/// <summary>
	/// States for the current session; a type with no entry here falls back to its saved
	/// PlayerPrefs value in GetKeyNonStatic.
	/// </summary>
	private Dictionary<OldIngameTutorialTypes,IngameTutorialState> keys = new Dictionary<OldIngameTutorialTypes, IngameTutorialState>();

    public BeaconFlagBehaviour tutorialArrowForScreen;

	public InventoryTutorialArrow inventoryArrow;

    public Canvas inventoryCanvas;

    public AbstractItem tnt;
    private int tntIndex;

    /// <summary>
    /// Whichever component is constructed last becomes the static instance used by every static
    /// method.
    /// </summary>
    public OldIngameTutorial()
    {
		instance = this;
    }

	void Start () {

	}

    [ExEventHandler(typeof(UIEvents.OnWindowShow), false)]
    public virtual void OnFrameTutorialShow(UIEvents.OnWindowShow e)
    {
        // The step text is hidden by making it transparent, and its object stays active;
        // OnFrameTutorialHide restores white.
        if (e.type is FrameTutorialWindow) {
            text.text.color = Color.clear;
        }   
    }

    [ExEventHandler(typeof(UIEvents.OnWindowHide), false)]
    public virtual void OnFrameTutorialHide(UIEvents.OnWindowHide e)
    {
        if (e.type is FrameTutorialWindow)
        {
            text.text.color = Color.white;
        }
    }

	public void OnLoadFinish(){
		
		CheckOtherTutorials();
	}

    /// <summary>
    /// Run through Invoke 0.5 s after a finish, so the reverse scale plays before the label is
    /// disabled.
    /// </summary>
    private void FinishTutorialDelayed()
    {
        text.gameObject.SetActive(false);

        if (currentTutorial == null)
        {
            return;
        }

        currentTutorial = null;

		CheckOtherTutorials();
    }

	IngameTutorialState GetKeyNonStatic(OldIngameTutorialTypes key)
	{
		IngameTutorialState state;
		if (keys.TryGetValue(key, out state))
			return state;
		// For example, a PlayerPrefs int of 1 under the enum name "MOVE" gives FINISHED; a missing
		// key or any other value gives NOT_STARTED.
		return PlayerPrefs.GetInt(key.ToString()) == 1 ? IngameTutorialState.FINISHED : IngameTutorialState.NOT_STARTED;
	}

	public static IngameTutorialState GetKey(OldIngameTutorialTypes key)
	{
		return instance.GetKeyNonStatic(key);
	}

    public static void StartTutorial(OldIngameTutorialTypes key)
    {
        if (instance != null)
        {
            instance.StartTutorialNonStatic(key);
        }
    }

    void OnApplicationPause(bool pause)
    {
        if (pause) {
            // The label is not shown again on resume.
            text.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// The guards run in this order: another step is current, the step is already finished, the
	/// player is dead, the player is sleeping. Any of them makes the call do nothing.
	/// </summary>
	void StartTutorialNonStatic(OldIngameTutorialTypes key)
	{
        if (currentTutorial != null)
        {
            return;
        }

        if (GetKey(key) == IngameTutorialState.FINISHED)
        {
            return;
        }

        if (DeathContoller.Instance != null && !DeathContoller.Instance.IsAlive)
        {
            return;
        }

        if (SleepController.Instance != null && SleepController.Instance.IsSleeping)
        {
            return;
        }

		// The step is marked STARTED in memory only, so a restart before it finishes brings it
		// back as NOT_STARTED.
		keys[key] = IngameTutorialState.STARTED;
		currentTutorial = tutorial.FirstOrDefault(entry => entry.type == key);

        // When the entry has an empty text key, no label is shown, but its arrows are still shown.
        if (!string.IsNullOrEmpty(currentTutorial.text))
        {
            text.gameObject.SetActive(true);
            localizedText.SetKey(currentTutorial.text);
            text.StartScale();
			
            // If the frame tutorial window is already open, the new text stays transparent until
            // that window hides.
            if (FrameTutorialWindow.Instance != null && FrameTutorialWindow.Instance.gameObject.activeInHierarchy)
            {
                text.text.color = Color.clear;
            }
        }

        // For kennel steps, secondArrow is shown and the state is set to SECOND_STAGE if the
        // MultipleTrigger has already been shown; otherwise the first arrow is shown.
        if (currentTutorial.isKennelTutorial) {

            if (MultipleTrigger.Instance.isShowed)
            {
                currentTutorial.secondArrow.SetActive(true);
                // Update(0) makes the animator apply its current state at once, so the arrow shows
                // its pose on this frame.
                currentTutorial.secondArrow.transform.GetChild(0).GetComponent<Animator>().Update(0);
				SetKey(currentTutorial.type, IngameTutorialState.SECOND_STAGE);
            }
            else
            {
                currentTutorial.arrow.SetActive(true);
                currentTutorial.arrow.transform.GetChild(0).GetComponent<Animator>().Update(0);
            }

        }
        else 
        if (currentTutorial.arrow != null)
        {
            currentTutorial.arrow.SetActive(true);
            currentTutorial.arrow.transform.GetChild(0).GetComponent<Animator>().Update(0);
        }

		// The screen arrow is parented to arrow whenever that field is set, even when a kennel
		// step showed secondArrow instead.
		if (currentTutorial.arrow != null) {
            tutorialArrowForScreen.gameObject.SetActive(true);
            tutorialArrowForScreen.Parent = currentTutorial.arrow.gameObject;
		} 

	}

    public void OnDeath()
    {
        if (currentTutorial != null)
        {
			// Sets the current step back to NOT_STARTED, so a later StartTutorial can run it
			// again.
			ResetTutorial(currentTutorial.type);
        }
    }

    public static void ResetTutorial(OldIngameTutorialTypes key)
    {
        if (instance != null)
        {
            instance.ResetTutorialNonStatic(key);
        }
    }

	void ResetTutorialNonStatic(OldIngameTutorialTypes key)
	{
        
		// A reset only affects the current step, and only while it is neither FINISHED nor
		// THIRD_STAGE.
		if (currentTutorial == null || currentTutorial.type != key || GetKey (key) == IngameTutorialState.FINISHED)
			return;

		if (currentTutorial != null && GetKey(key) == IngameTutorialState.THIRD_STAGE)
		{
			return;
		}

		keys[key] = IngameTutorialState.NOT_STARTED;

        tutorialArrowForScreen.gameObject.SetActive(false);

		if (currentTutorial.arrow != null) {
			currentTutorial.arrow.SetActive (false);
		}

        if (currentTutorial.secondArrow != null) {
            currentTutorial.secondArrow.SetActive(false);
        }

        // Unlike a finish, the label is only scaled back here, not deactivated.
        text.StartReverseScale();
		currentTutorial = null;
	}

    public static bool FinishTutorial(OldIngameTutorialTypes type)
    {
        if (instance == null)
            return false;

        return instance.FinishTutorialNonStatic(type);
    }

	/// <summary>
	/// Returns false unless the given step is the current one. On success it saves FINISHED, hides
	/// all arrows, including the inventory arrow, and defers the cleanup.
	/// </summary>
	bool FinishTutorialNonStatic(OldIngameTutorialTypes key)
	{
        
        if (currentTutorial == null)
        {
			return false;
        }

        if (currentTutorial.type != key)
        {
			return false;
        }

        SetKey(key, IngameTutorialState.FINISHED);
        tutorialArrowForScreen.gameObject.SetActive(false);

        if (currentTutorial.arrow != null)
        {
            currentTutorial.arrow.SetActive(false);
        }

        if (currentTutorial.secondArrow != null)
        {
            currentTutorial.secondArrow.SetActive(false);
        }

        inventoryArrow.gameObject.SetActive(false);

        text.StartReverseScale();
        // currentTutorial stays set during the 0.5 s delay, so no other step can start in the
        // meantime.
        Invoke("FinishTutorialDelayed", 0.5f);

		return true;
	}

	public void CheckOtherTutorials(){

        if (currentTutorial != null)
            return;
        
        // MOVE is the only step started automatically here.
        if (GetKey(OldIngameTutorialTypes.MOVE) == IngameTutorialState.NOT_STARTED)
        {
            StartTutorial(OldIngameTutorialTypes.MOVE);
        }

        if (currentTutorial != null)
            return;
    }
    
    public static void SetKey(OldIngameTutorialTypes key, IngameTutorialState value)
    {
        if (!instance.keys.ContainsKey(key))
        {
            instance.keys.Add(key, value);
        }
        instance.keys[key] = value;

        // Only FINISHED is written to PlayerPrefs, as 1 under the enum name, and it is saved at
        // once.
        if (value == IngameTutorialState.FINISHED)
        {

            PlayerPrefs.SetInt(key.ToString(), 1);
            PlayerPrefs.Save();
        }
    }

	public bool OnSellBag(){
        // Returns true only when BAG was started and is the current step, so FinishTutorial
        // accepts it.
        if (GetKeyNonStatic(OldIngameTutorialTypes.BAG) == IngameTutorialState.STARTED) {
            return FinishTutorial(OldIngameTutorialTypes.BAG);
        }

        return false;
	}

	public void OnDogInTntZone(){

        // This message does not set a current step, so only FinishTutorialDelayed or an app pause
        // hides it again.
        if(text.gameObject.activeInHierarchy)
            return;

        text.gameObject.SetActive(true);
        localizedText.SetKey("Tutorial.Message.16");
        text.StartScale();
	}


}
