/*
 * Serializable record holding a skill level and its coin cost, both as strings.
 */
using UnityEngine;

[System.Serializable]
public class SkillLevelUpCostConfig
{
    public string SkillLevel;
    public string CoinCost;
}
