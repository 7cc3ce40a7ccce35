// The start of the game here: plays Unity's part. It builds the scene as a scene file would,
// sends Start, calls OnLoadFinish as the loader does and walks the dog into the triggers.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public readonly GameObject dog = new GameObject { tag = "Player" };
    public readonly OldIngameTutorial old = Make<OldIngameTutorial>();
    public readonly TutorialText text = Make<TutorialText>();
    public readonly IngameTutorialTrigger moveTrigger = Make<IngameTutorialTrigger>();
    public readonly TutorialController controller = Make<TutorialController>();
    public readonly TutorialTrigger tutorialTrigger = Make<TutorialTrigger>();
    public readonly TutorialTableTrigger table = Make<TutorialTableTrigger>();
    public readonly SleepController sleep = Make<SleepController>();
    public readonly DeathContoller death = Make<DeathContoller>();
    public readonly MultipleTrigger kennel = Make<MultipleTrigger>();

    public Scene()
    {
        dog.AddComponent<PlayerController>();
        dog.AddComponent<Rigidbody2D>();
        dog.AddComponent<DogBehaviour>();
        dog.AddComponent<Collider2D>();
        text.text = text.gameObject.AddComponent<Text>();
        text.gameObject.SetActive(false);
        old.text = text;
        old.tutorialArrowForScreen = Make<BeaconFlagBehaviour>();
        old.inventoryArrow = Make<InventoryTutorialArrow>();
        old.tutorial = new[] {
            new OldIngameTutorailEntry { type = OldIngameTutorialTypes.MOVE, arrow = Arrow(), text = "Tutorial.Message.1" },
            new OldIngameTutorailEntry { type = OldIngameTutorialTypes.BAG, arrow = Arrow(), text = "Tutorial.Message.2" },
            new OldIngameTutorailEntry { type = OldIngameTutorialTypes.SLEEP, arrow = Arrow(), secondArrow = Arrow(), text = "Tutorial.Message.3", isKennelTutorial = true },
        };
        moveTrigger.type = OldIngameTutorialTypes.MOVE;
        controller.tutorial = Enumerable.Range(0, 6).Select(i => new TutorailEntry { type = (TutorialTypes)i, arrow = Arrow() }).ToArray();
        table.animator = table.gameObject.AddComponent<Animator>();
        table.parameter = "Show";
        foreach (var script in new Component[] { old, moveTrigger, controller, table })
            script.gameObject.SendMessage("Start");
    }

    public static T Make<T>() where T : Component, new()
    {
        return new GameObject().AddComponent<T>();
    }

    static GameObject Arrow()
    {
        var arrow = new GameObject();
        Make<Animator>().transform.SetParent(arrow.transform);
        arrow.SetActive(false);
        return arrow;
    }

    public void Enter(Component trigger)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter2D", dog.GetComponent<Collider2D>());
    }
}

static class Program
{
    static void Main()
    {
        var scene = new Scene();
        scene.old.OnLoadFinish();
        Console.WriteLine("Old tutorial: MOVE " + OldIngameTutorial.GetKey(OldIngameTutorialTypes.MOVE) + ", text \"" + scene.text.text.text + "\", arrow shown: " + scene.old.tutorial[0].arrow.activeSelf);
        scene.Enter(scene.moveTrigger);
        Console.WriteLine("Dog enters the MOVE trigger: MOVE " + OldIngameTutorial.GetKey(OldIngameTutorialTypes.MOVE) + ", arrow shown: " + scene.old.tutorial[0].arrow.activeSelf + ", trigger left: " + (bool)scene.moveTrigger.gameObject);
        scene.Enter(scene.table);
        Console.WriteLine("Dog at the table during the new tutorial's MOVE: table animates: " + scene.table.animator.GetBool("Show"));
        foreach (var trigger in Enumerable.Range(0, 4))
        {
            scene.tutorialTrigger.type = (TutorialTypes)trigger;
            scene.Enter(scene.tutorialTrigger);
            Console.WriteLine("Dog enters the " + (TutorialTypes)trigger + " trigger: next arrow shown: " + scene.controller.tutorial[trigger + 1].arrow.activeSelf);
        }
        scene.Enter(scene.table);
        Console.WriteLine("Dog at the table during GO_SELL_ITEM: table animates: " + scene.table.animator.GetBool("Show"));
    }
}
