/*
 * Holds one integer weapon selection, setWeapon, which defaults to 1.
 */
using System;



[Serializable]
public class WeaponIndex : UnityEngine.MonoBehaviour
{
    public int setWeapon;

    public WeaponIndex()
    {
        setWeapon = 1;
    }

    public virtual void Main()
    {
    }
}
