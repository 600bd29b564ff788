/*
 * String constants for UI text: a seconds suffix, a colon, a thank-you line, an exclamation mark
 * and a market-reopen prefix.
 */
using UnityEngine;
using UnityEngine.UI;

public class Constant : MonoBehaviour
{
    public const string s = " s";
    public const string haicham = ":";
    public const string thanks = "Thank you";
    public const string chamthan = "!";
    public const string openmartket = "Open Market After : ";
}
