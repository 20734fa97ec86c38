/*
 * A property attribute carrying two flags, hideAlias and showMaster, which stay false unless the
 * two-argument constructor sets them.
 */
using System;
using UnityEngine;

[Serializable]
public class BrushFieldAttribute : PropertyAttribute
{
    public bool hideAlias;
    public bool showMaster;

    public BrushFieldAttribute()
    {
    }

    public BrushFieldAttribute(bool hideAlias, bool showMaster)
    {
        this.hideAlias = hideAlias;
        this.showMaster = showMaster;
    }
}
