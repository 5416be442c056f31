/*
 * Exposes three public Font fields, which Unity serializes, on a MonoSingleton-derived component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;

public class FontMgr : MonoSingleton<FontMgr>
{
    public Font cnTrade;
    public Font en;
    public Font th;
}
