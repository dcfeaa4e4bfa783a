/*
 * Forwards each hardware call to one of two back ends, chosen by a process-bitness flag read once
 * when the class loads. In a 64-bit process, every overload goes to Hasher64; otherwise it goes to
 * the matching DongleApi function. The remaining members convert text, or fetch bytes, numbers and
 * text through ResourceHost by passing a fixed binding-name string to host.foy. Each such call
 * builds a fresh host, and nothing is cached between calls.
 */
using System;
using System.Linq;

public sealed class HashDispatcher
{
	/// <summary>
	/// Evaluated once per process, so every dispatch below takes the same branch for the life of
	/// the process.
	/// </summary>
	private static readonly bool is64BitProcess = Environment.Is64BitProcess;

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETEnum; count is passed by reference, so the callee
	/// can update it.
	/// </summary>
	public static uint ComputeHash(byte[] buffer, ref uint count)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(buffer, ref count);
		}
		return DongleApi.ETEnum(buffer, ref count);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETOpen.
	/// </summary>
	public static uint ComputeHash(byte[] handle)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle);
		}
		return DongleApi.ETOpen(handle);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETClose.
	/// </summary>
	public static uint ComputeChecksum(byte[] handle)
	{
		if (is64BitProcess)
		{
			return Hasher64.wp(handle);
		}
		return DongleApi.ETClose(handle);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETVerifyPin.
	/// </summary>
	public static uint ComputeHash(byte[] handle, byte[] pin, uint pinLength, uint pinType)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle, pin, pinLength, pinType);
		}
		return DongleApi.ETVerifyPin(handle, pin, pinLength, pinType);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETChangePin with the old and new PIN buffers and
	/// their lengths.
	/// </summary>
	public static uint ComputeHash(byte[] handle, byte[] oldPin, uint oldPinLength, byte[] newPin, uint newPinLength, uint pinType, byte retryCount)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle, oldPin, oldPinLength, newPin, newPinLength, pinType, retryCount);
		}
		return DongleApi.ETChangePin(handle, oldPin, oldPinLength, newPin, newPinLength, pinType, retryCount);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETExecute; returnedLength comes back through the ref
	/// parameter.
	/// </summary>
	public static uint ComputeHash(byte[] handle, byte[] fileId, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle, fileId, input, inputLength, output, outputLength, ref returnedLength);
		}
		return DongleApi.ETExecute(handle, fileId, input, inputLength, output, outputLength, ref returnedLength);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.ETControl, with controlCode passed through
	/// unchanged.
	/// </summary>
	public static uint ComputeHash(byte[] handle, uint controlCode, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle, controlCode, input, inputLength, output, outputLength, ref returnedLength);
		}
		return DongleApi.ETControl(handle, controlCode, input, inputLength, output, outputLength, ref returnedLength);
	}

	/// <summary>
	/// On the 32-bit path this calls DongleApi.RSAData.
	/// </summary>
	public static uint ComputeHash(byte[] handle, uint flag, byte[] data, uint dataLength)
	{
		if (is64BitProcess)
		{
			return Hasher64.wo(handle, flag, data, dataLength);
		}
		return DongleApi.RSAData(handle, flag, data, dataLength);
	}

	/// <summary>
	/// Writes two upper-case hex digits per byte for the first count bytes; a count larger than the
	/// array throws IndexOutOfRangeException.
	/// </summary>
	public static string ToHexString(byte[] bytes, int count)
	{
		string text = string.Empty;
		for (int i = 0; i < count; i++)
		{
			text += string.Format("{0:x2}", bytes[i]).ToUpper();
		}
		return text;
	}

	/// <summary>
	/// Only 8-character input is accepted; anything else returns an empty string. Each character's
	/// low byte is split into four 2-bit groups, lowest first, and each group is written as the hex
	/// letter A–D. For example, '5' (code 53) becomes "BBDA". The resulting 32 letters are then
	/// Base64-encoded from their Encoding.Default bytes.
	/// </summary>
	public static string Encode(string input)
	{
		string text = string.Empty;
		if (input.Length != 8)
		{
			return text;
		}
		while (input != string.Empty)
		{
			byte code = (byte)input.First();
			for (int i = 0; i < 4; i++)
			{
				string digit = (code % 4 + 10).ToString("X");
				code = (byte)(code >> 2);
				text += digit;
			}
			input = input.Remove(0, 1);
		}
		text = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(text));
		return text;
	}

	/// <summary>
	/// Reverses Encode by taking four letters at a time, subtracting 10 from each and shifting it
	/// into place by 0, 2, 4 and 6 bits; so "BBDA" gives back 53, which is '5'.
	/// </summary>
	public static string Decode(string input)
	{
		string text = System.Text.Encoding.Default.GetString(Convert.FromBase64String(input)).Replace("0", string.Empty);
		string result = string.Empty;
		while (text != string.Empty)
		{
			byte code = 0;
			for (int i = 0; i < 4; i++)
			{
				code = (byte)(code + ((Convert.ToInt32(text.First().ToString(), 16) - 10) << i * 2));
				text = text.Remove(0, 1);
			}
			result += ((char)code).ToString();
		}
		return result;
	}

	/// <summary>
	/// Each of these members resolves a host and type from ResourceHost on every call, then casts
	/// whatever host.foy returns. A result of another type throws InvalidCastException.
	/// </summary>
	public static byte[] GetDefaultBytes()
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "Z7%4Q/M&P?";
		object[] args = null;
		return (byte[])host.foy(type, bindingName, args);
	}

	public static uint ComputeTag(byte[] data)
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "djQ^r/M&PJ";
		object[] args = new object[1] { data };
		return (uint)host.foy(type, bindingName, args);
	}

	public static uint ComputeCode(byte[] data)
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "c6t1m/M&PF";
		object[] args = new object[1] { data };
		return (uint)host.foy(type, bindingName, args);
	}

	public static string BuildText(byte[] data)
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "OXM_0/M&P\\";
		object[] args = new object[1] { data };
		return (string)host.foy(type, bindingName, args);
	}

	public static string ResolveText(byte[] data)
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "$RdMT/M&PR";
		object[] args = new object[1] { data };
		return (string)host.foy(type, bindingName, args);
	}

	public static string RenderText(byte[] data)
	{
		var host = ResourceHost.CreateHost();
		var type = ResourceHost.GetResourceStream();
		string bindingName = "r[99H/M&QY";
		object[] args = new object[1] { data };
		return (string)host.foy(type, bindingName, args);
	}

	/// <summary>
	/// Re-runs the host lookup on every read rather than keeping the returned bundle.
	/// </summary>
	public static TextBundle Profile
	{
		get
		{
			var host = ResourceHost.CreateHost();
			var type = ResourceHost.GetResourceStream();
			string bindingName = "G:4sk/M&P,";
			object[] args = null;
			return (TextBundle)host.foy(type, bindingName, args);
		}
	}
}
