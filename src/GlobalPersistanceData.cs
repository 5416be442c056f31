/*
 * Keeps the settings in PlayerPrefs. The effects and shadow levels are R3 reactive properties,
 * read from PlayerPrefs once when the Singleton instance is built. The static setters change the
 * instance's value, which notifies subscribers when it changes, and then store the int. Volume and
 * left-handed mode read and write PlayerPrefs on every access, with left-handed stored as 1 or 0.
 */
using R3;
using UnityEngine;

// The saved settings. Unsaved: volume 1, effects and shadow high, left-handed off.
public class GlobalPersistanceData : Singleton<GlobalPersistanceData>
{
    public ReactiveProperty<VFXEnum> VFXType = new((VFXEnum)PlayerPrefs.GetInt("VFXType", (int)VFXEnum.high));
    public ReactiveProperty<TankMeshShadowEnum> TankMeshShow = new((TankMeshShadowEnum)PlayerPrefs.GetInt("TankMeshShow", (int)TankMeshShadowEnum.high));

    public float SFXVolume { get => PlayerPrefs.GetFloat("SFXVolume", 1); set => PlayerPrefs.SetFloat("SFXVolume", value); }
    public bool UseLeftHanded { get => PlayerPrefs.GetInt("UseLeftHanded", 0) == 1; set => PlayerPrefs.SetInt("UseLeftHanded", value ? 1 : 0); }

    public static void setVFXType(VFXEnum type)
    {
        Instance.VFXType.Value = type;
        PlayerPrefs.SetInt("VFXType", (int)type);
    }

    public static void setTankMeshShow(TankMeshShadowEnum type)
    {
        Instance.TankMeshShow.Value = type;
        PlayerPrefs.SetInt("TankMeshShow", (int)type);
    }
}
