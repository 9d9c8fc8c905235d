/*
 * Shows a splash screen and forwards progress commands to it. TryInitializeSplash or
 * TryInitializeFallback loads ProgressSplashScreen or ShadowSplashScreen when
 * StateHolder012.Invoke() returns false, and records whether this instance owns the screen. Each
 * setter sends a ProgressSplashScreen.SplashCommand through SingletonHolder1329.InvokeCommand only
 * while StateHolder012.Invoke() returns true. Dispose tears the screen down only for the owning
 * instance.
 */
namespace App;
using System;

public sealed class SplashScreenController :
	IDisposable
{
    /// <summary>
    /// Static, so one value is shared by every controller; this file only reads and writes it
    /// through LoadingSplashShown.
    /// </summary>
    static bool loadingSplashShown;
    /// <summary>
    /// Set during initialization and read in Dispose, so only the instance that ran initialization
    /// calls SingletonHolder0983.Invoke.
    /// </summary>
    bool ownsSplash;

	public static bool LoadingSplashShown
	{
		get {
			return loadingSplashShown;
		}
		set {
			loadingSplashShown = value;
		}
	}

	/// <summary>
	/// Calls StateHolder012.Invoke() again in the else branch instead of returning a constant, so
	/// the result reflects that call's current value.
	/// </summary>
	public bool TryInitializeSplash()
	{
		bool result;
		if (!StateHolder012.Invoke())
		{
			ResourceLoader.Invoke(SingletonHolder145.Invoke(typeof(ProgressSplashScreen).TypeHandle), EmbeddedPayload.ReadInt32(5912) != 0, EmbeddedPayload.ReadInt32(5916) != 0);
			this.ownsSplash = EmbeddedPayload.ReadInt32(5920) != 0;
			InstanceHolder1354.Invoke(EmbeddedPayload.ReadInt32(5924) != 0);
			result = EmbeddedPayload.ReadInt32(5928) != 0;
		}
		else
		{
			result = StateHolder012.Invoke();
		}
		return result;
	}

	/// <summary>
	/// Follows the same steps as TryInitializeSplash, but loads ShadowSplashScreen and reads its
	/// flags from its own payload offsets.
	/// </summary>
	public bool TryInitializeFallback()
	{
		bool result;
		if (!StateHolder012.Invoke())
		{
			ResourceLoader.Invoke(SingletonHolder145.Invoke(typeof(ShadowSplashScreen).TypeHandle), EmbeddedPayload.ReadInt32(5932) != 0, EmbeddedPayload.ReadInt32(5936) != 0);
			this.ownsSplash = EmbeddedPayload.ReadInt32(5940) != 0;
			InstanceHolder1354.Invoke(EmbeddedPayload.ReadInt32(5944) != 0);
			result = EmbeddedPayload.ReadInt32(5948) != 0;
		}
		else
		{
			result = StateHolder012.Invoke();
		}
		return result;
	}

	/// <summary>
	/// When StateHolder012.Invoke() returns false, the message is dropped without an error.
	/// </summary>
	public void SendLogMessage(string message)
	{
		if (StateHolder012.Invoke())
		{
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5952), message);
		}
	}

	/// <summary>
	/// Returns one stored flag when the command is sent and a different stored flag when it is not.
	/// </summary>
	public bool TrySetProperty(ProgressSplashScreen.ShadowState state)
	{
		bool result;
		if (StateHolder012.Invoke())
		{
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5956), state);
			result = EmbeddedPayload.ReadInt32(5960) != 0;
		}
		else
		{
			result = EmbeddedPayload.ReadInt32(5964) != 0;
		}
		return result;
	}

	public void SetIndexValue(int index)
	{
		if (StateHolder012.Invoke())
		{
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5968), index);
		}
	}

	public void SetCountValue(int count)
	{
		if (StateHolder012.Invoke())
		{
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5972), count);
		}
	}

	public void SetLevelValue(int level)
	{
		if (StateHolder012.Invoke())
		{
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5976), level);
		}
	}

	public void ResetValue()
	{
		if (StateHolder012.Invoke())
		{
			// Sends the reset command with a null argument.
			SingletonHolder1329.InvokeCommand(SingletonHolder542.Invoke(), (ProgressSplashScreen.SplashCommand)EmbeddedPayload.ReadInt32(5980), null);
		}
	}

	/// <summary>
	/// Does nothing unless StateHolder012.Invoke() returns true and this instance set ownsSplash
	/// during initialization.
	/// </summary>
	public void Dispose()
	{
		if (StateHolder012.Invoke())
		{
			if (this.ownsSplash)
			{
				SingletonHolder0983.Invoke();
				InstanceHolder1354.Invoke(EmbeddedPayload.ReadInt32(5984) != 0);
				this.ownsSplash = EmbeddedPayload.ReadInt32(5988) != 0;
			}
		}
	}
}
