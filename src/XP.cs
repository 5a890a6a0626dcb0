/*
 * Serializable pair of a level and the total points needed to finish it, so Unity can store it
 * inside other serialized objects.
 */
using UnityEngine;

[System.Serializable]
public class XP
{
    public int level;
    public int totalPointsToFinishLevel;
}
