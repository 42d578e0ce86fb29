/*
 * Declares a delegate type for callbacks taking no arguments, returning nothing.
 */
using UnityEngine;
 
public delegate void Delegate_WaitForAction();
