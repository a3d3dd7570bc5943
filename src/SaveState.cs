/*
 * Data persisted by SaveManager; gold starts at 123 when no save exists yet.
 */
using UnityEngine;

public class SaveState
{
    public int gold = 123;
}
