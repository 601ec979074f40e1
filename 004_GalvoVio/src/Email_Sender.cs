using System;

namespace GalvoVio
{

/// <summary>
/// Opens the user's mail program with a message ready to send.
/// </summary>
public static class Email_Sender
{
	/// <summary>
	/// The activity is what Android starts the mail app from; here a mailto link is opened instead.
	/// </summary>
	public static void SendEmail(string Subject, string Body, string To, Android.App.Activity activity)
	{
		AppStoreLinker.LaunchBrowser("mailto:" + To + "?subject=" + Uri.EscapeDataString(Subject) + "&body=" + Uri.EscapeDataString(Body));
	}
}
}
