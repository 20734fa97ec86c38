/*
 * An empty component with no fields or methods, so attaching it adds no behaviour.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class J_EasyJoystickTemplate : MonoBehaviour
{
}
