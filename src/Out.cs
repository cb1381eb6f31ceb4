/*
 * Writes one line of text to Unity's log through Debug.Log.
 */
using UnityEngine;

public class Out
{
    public static void printLine(string s)
    {
        Debug.Log(s);
    }
}
