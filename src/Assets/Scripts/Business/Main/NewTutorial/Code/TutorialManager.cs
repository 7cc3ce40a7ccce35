/*
 * Declares serializable enums for tutorial steps, frame tutorials and in-game tutorial progress
 * stages, each numbered upward from zero.
 */
using System;
using UnityEngine;

[Serializable]
public enum OldIngameTutorialTypes
{
    /// <summary>
    /// Values follow declaration order from FOOD = 0, so GO_TO_DIG_PLACE is 10, and inserting a
    /// member shifts every later value.
    /// </summary>
    FOOD = 0, BAG, SLEEP, FEAR, STONE, MOVE, TNT_MOVE, FIRST_STICKER, FIRST_COMICS, FIRST_SELL_ITEM, GO_TO_DIG_PLACE
}

[Serializable]
public enum FrameTutorialTypes
{
    NONE = 0, MOVE, PARAMS, PARAM_FOOD, PARAM_BAG, PARAM_ENERGY, PARAM_FEAR, PARAM_HEALTH,
    ITEMS, USEABLE_ITEMS, PORTAL, COLLECTIONS, ENEMIES, CHEST, DIG
}

[Serializable]
public enum TutorialTypes
{
    MOVE = 0, DIG, DIG_ITEM, GO_TO_TOP, GO_SELL_ITEM, GO_KENNEL, DIG_STONE, OPEN_INVENTORY, RUN_OUT, DIG_COLLECTION_ITEM,
    DIG_TO_ENEMY, GO_TO_CHEST, SLEEP, END
}

[Serializable]
public enum IngameTutorialState
{
    NOT_STARTED = 0,
    STARTED,
    SECOND_STAGE,
    THIRD_STAGE,
    FINISHED,
    FRAME_TUTORIAL
}
