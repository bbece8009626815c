// Stand-ins for two plug-ins: NGUI's UILabel, which holds the text it would draw, and the native pop-up
// plug-in's PopUpExample, which prints the dialog it would open.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class PopUpExample : MonoBehaviour {
	public void NativeRateUsPopUp(string title, string message) { Console.WriteLine("Native pop-up: " + title + ": " + message); }
}
