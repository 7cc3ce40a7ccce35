using UnityEngine;
using Xunit;
using static OldIngameTutorialTypes;

public class TutorialTests
{
    readonly Scene scene;

    public TutorialTests()
    {
        PlayerPrefs.DeleteAll();
        scene = new Scene();
    }

    [Fact]
    public void MoveStepStartsAndTheDogFinishesIt()
    {
        scene.old.OnLoadFinish();
        var move = scene.old.tutorial[0];
        Assert.Equal("Walk to the flag.", scene.text.text.text);
        Assert.True(move.arrow.activeSelf);
        Assert.Same(move.arrow, scene.old.tutorialArrowForScreen.Parent);

        scene.Enter(scene.moveTrigger);
        Assert.False(move.arrow.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("MOVE"));
        Assert.False(scene.moveTrigger.gameObject);

        OldIngameTutorial.StartTutorial(BAG);
        Assert.True(scene.old.tutorial[1].arrow.activeSelf);

        Assert.False(new Scene().moveTrigger.gameObject);
    }

    [Fact]
    public void NoStepWhileDeadOrAsleep_DeathResets_KennelShowsSecondArrow()
    {
        scene.death.IsAlive = false;
        scene.old.OnLoadFinish();
        scene.death.IsAlive = true;
        scene.sleep.Sleep();
        scene.old.OnLoadFinish();
        Assert.Equal(IngameTutorialState.NOT_STARTED, OldIngameTutorial.GetKey(MOVE));

        scene.sleep.WakeUp();
        scene.old.OnLoadFinish();
        Assert.Equal(IngameTutorialState.STARTED, OldIngameTutorial.GetKey(MOVE));
        scene.old.OnDeath();
        Assert.Equal(IngameTutorialState.NOT_STARTED, OldIngameTutorial.GetKey(MOVE));
        Assert.False(scene.old.tutorial[0].arrow.activeSelf);

        scene.kennel.isShowed = true;
        OldIngameTutorial.StartTutorial(SLEEP);
        Assert.True(scene.old.tutorial[2].secondArrow.activeSelf);
        Assert.Equal(IngameTutorialState.SECOND_STAGE, OldIngameTutorial.GetKey(SLEEP));
    }

    [Fact]
    public void TextHidesUnderFrameWindow_ShowsTntMessage_SellBagFinishesBag()
    {
        scene.old.OnLoadFinish();
        var window = Scene.Make<FrameTutorialWindow>().gameObject;
        window.SetActive(false);
        window.SetActive(true);
        Assert.Equal(Color.clear, scene.text.text.color);
        window.SetActive(false);
        Assert.Equal(Color.white, scene.text.text.color);

        OldIngameTutorial.FinishTutorial(MOVE);
        scene.old.OnDogInTntZone();
        Assert.Equal("Careful, dynamite! Dig around it.", scene.text.text.text);

        Assert.False(scene.old.OnSellBag());
        OldIngameTutorial.StartTutorial(BAG);
        Assert.True(scene.old.OnSellBag());
        Assert.Equal(IngameTutorialState.FINISHED, OldIngameTutorial.GetKey(BAG));
    }

    [Fact]
    public void StateChangerFinishesOnlyInFinishedState()
    {
        scene.old.OnLoadFinish();
        var changer = Scene.Make<IngameTutorialStateChanger>();
        changer.type = MOVE;
        changer.state = IngameTutorialState.SECOND_STAGE;
        scene.Enter(changer);
        Assert.Equal(IngameTutorialState.STARTED, OldIngameTutorial.GetKey(MOVE));
        changer.state = IngameTutorialState.FINISHED;
        scene.Enter(changer);
        Assert.Equal(IngameTutorialState.FINISHED, OldIngameTutorial.GetKey(MOVE));
    }

    [Fact]
    public void NewTutorialStepsAndTableAnimation()
    {
        var steps = scene.controller.tutorial;
        scene.Enter(scene.table);
        Assert.False(scene.table.animator.GetBool("Show"));
        scene.tutorialTrigger.type = TutorialTypes.DIG;
        scene.Enter(scene.tutorialTrigger);
        Assert.False(steps[1].arrow.activeSelf);

        for (var type = TutorialTypes.MOVE; type < TutorialTypes.GO_SELL_ITEM; type++)
        {
            scene.tutorialTrigger.type = type;
            scene.Enter(scene.tutorialTrigger);
            Assert.False(steps[(int)type].arrow.activeSelf);
            Assert.True(steps[(int)type + 1].arrow.activeSelf);
        }
        scene.Enter(scene.table);
        Assert.True(scene.table.animator.GetBool("Show"));

        TutorialController.FinishTutorial(TutorialTypes.GO_SELL_ITEM);
        scene.sleep.WakeUp();
        Assert.False(scene.table.animator.GetBool("Show"));

        Object.Destroy(scene.table.gameObject);
        scene.sleep.WakeUp();
        scene.dog.GetComponent<DogBehaviour>().State = MovementState.IDLE;
    }

    [Fact]
    public void ScreenArrowPointsFromTheDogToTheTarget()
    {
        scene.dog.transform.position = new Vector3(1, 1);
        scene.dog.SendMessage("Update");
        var target = new GameObject().transform;
        target.position = new Vector3(1, -5);
        var arrow = new GameObject();
        arrow.AddComponent<RectTransform>();
        var screenArrow = arrow.AddComponent<IngameTutorialScreenArrow>();
        screenArrow.range = 2;

        screenArrow.Show(target);
        Assert.Equal(new Vector3(1, -1), arrow.transform.position);
        Assert.Equal(-90, arrow.transform.localRotation.eulerAngles.z, 3);
    }
}
