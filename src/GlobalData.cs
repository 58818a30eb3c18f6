/*
 * Static game state shared by all scripts; money starts at 200, player health at 100.
 */
using UnityEngine;

public static class GlobalData 
{

    public static int TargetTower;
    public static int NumberRound;
    public static int NumberLevel;

    public static int ThisNumberLevel = 1;

    public static int Money = 200;
    public static int MyHealth = 100;
}
