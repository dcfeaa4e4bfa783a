/*
 * Computes SHA-1 digests incrementally. Update gathers bytes into 4-byte big-endian words, and
 * AddWord stores them in the schedule, compressing each block of 16 words into the five chaining
 * values h1–h5. WriteHash pads the message, appends its bit length, writes the 20-byte digest and
 * resets, so one instance can hash several messages in turn. Clone and CopyFrom snapshot the whole
 * state, which allows a common prefix to be hashed once and then continued along separate paths.
 */
using System;

internal sealed class Sha1Hasher
{
	/// <summary>
	/// Holds the bytes of a word not yet complete; wordBufferOffset counts how many of its 4 slots
	/// are filled.
	/// </summary>
	private byte[] wordBuffer;

	private int wordBufferOffset;

	/// <summary>
	/// Counts every byte passed to Update, including padding bytes, which is why Pad records the
	/// bit length first.
	/// </summary>
	private long byteCount;

	private uint h1;

	private uint h2;

	private uint h3;

	private uint h4;

	private uint h5;

	/// <summary>
	/// Message schedule: slots 0–15 receive input words, and slots 16–79 are expanded inside
	/// ProcessBlock.
	/// </summary>
	private readonly uint[] words = new uint[80];

	/// <summary>
	/// Number of input words stored in the current block; it reaches 16 only momentarily before
	/// ProcessBlock resets it.
	/// </summary>
	private int wordIndex = 0;

	public Sha1Hasher()
	{
		wordBuffer = new byte[4];
		Reset();
	}

	/// <summary>
	/// CopyState allocates this instance's own wordBuffer, so the copy does not share the buffer
	/// with the other instance.
	/// </summary>
	public Sha1Hasher(Sha1Hasher other)
	{
		CopyState(other);
	}

	public void Update(byte input)
	{
		wordBuffer[wordBufferOffset++] = input;
		if (wordBufferOffset == wordBuffer.Length)
		{
			AddWord(wordBuffer, 0);
			wordBufferOffset = 0;
		}
		byteCount++;
	}

	/// <summary>
	/// Works in three phases: first top up a partly filled word, then add whole words straight from
	/// input, then keep the leftover 0–3 bytes in wordBuffer. A negative length is treated as zero.
	/// </summary>
	public void Update(byte[] input, int offset, int length)
	{
		length = Math.Max(0, length);
		int index = 0;
		if (wordBufferOffset != 0)
		{
			while (index < length)
			{
				wordBuffer[wordBufferOffset++] = input[offset + index++];
				if (wordBufferOffset == 4)
				{
					AddWord(wordBuffer, 0);
					wordBufferOffset = 0;
					break;
				}
			}
		}
		// Rounds the remaining count down to a multiple of 4. For example, length 11 with index 1
		// after topping up leaves 10, which rounds to 8, so wholeWordsEnd is 9 and bytes 9–10 go
		// to the buffer.
		int wholeWordsEnd = (length - index & 0x7FFFFFFC) + index;
		while (index < wholeWordsEnd)
		{
			AddWord(input, offset + index);
			index += 4;
		}
		for (; index < length; index++)
		{
			wordBuffer[wordBufferOffset++] = input[offset + index];
		}
		byteCount += length;
	}

	/// <summary>
	/// Records the bit length before the 0x80 marker and zero bytes raise byteCount. The zeros then
	/// fill only up to the next word boundary, because AppendLength and ProcessBlock finish the
	/// block word by word. For a 3-byte message, bitLength is 24, the marker completes word 0, and
	/// words 14–15 receive 0 and 24.
	/// </summary>
	public void Pad()
	{
		long bitLength = byteCount << 3;
		Update(128);
		while (wordBufferOffset != 0)
		{
			Update(0);
		}
		AppendLength(bitLength);
		ProcessBlock();
	}

	public int GetBlockSize()
	{
		return 64;
	}

	private void CopyState(Sha1Hasher other)
	{
		wordBuffer = new byte[other.wordBuffer.Length];
		Buffer.BlockCopy(other.wordBuffer, 0, wordBuffer, 0, other.wordBuffer.Length);
		wordBufferOffset = other.wordBufferOffset;
		byteCount = other.byteCount;
		h1 = other.h1;
		h2 = other.h2;
		h3 = other.h3;
		h4 = other.h4;
		h5 = other.h5;
		Array.Copy(other.words, 0, words, 0, other.words.Length);
		wordIndex = other.wordIndex;
	}

	public int GetDigestLength()
	{
		return 20;
	}

	/// <summary>
	/// Compresses the block as soon as the 16th word arrives.
	/// </summary>
	public void AddWord(byte[] input, int offset)
	{
		words[wordIndex] = ReadUInt32(input, offset);
		if (++wordIndex == 16)
		{
			ProcessBlock();
		}
	}

	/// <summary>
	/// When only word 15 is free, the current block is compressed first with that word still zero,
	/// and the 64-bit length then goes into words 14–15 of a fresh block as high and low halves.
	/// </summary>
	public void AppendLength(long bitLength)
	{
		if (wordIndex > 14)
		{
			ProcessBlock();
		}
		words[14] = (uint)(bitLength >> 32);
		words[15] = (uint)bitLength;
	}

	/// <summary>
	/// Writes h1–h5 big-endian; output must have 20 bytes free from offset. The instance is reset
	/// afterwards, so a second call hashes an empty message.
	/// </summary>
	public int WriteHash(byte[] output, int offset)
	{
		Pad();
		WriteUInt32(h1, output, offset);
		WriteUInt32(h2, output, offset + 4);
		WriteUInt32(h3, output, offset + 8);
		WriteUInt32(h4, output, offset + 12);
		WriteUInt32(h5, output, offset + 16);
		Reset();
		return 20;
	}

	/// <summary>
	/// Restores the SHA-1 initial chaining values and clears all buffered input.
	/// </summary>
	public void Reset()
	{
		byteCount = 0L;
		wordBufferOffset = 0;
		Array.Clear(wordBuffer, 0, wordBuffer.Length);
		h1 = 1732584193u;
		h2 = 4023233417u;
		h3 = 2562383102u;
		h4 = 271733878u;
		h5 = 3285377520u;
		wordIndex = 0;
		Array.Clear(words, 0, words.Length);
	}

	/// <summary>
	/// Choose, Parity and Majority are the SHA-1 round functions for rounds 0–19, 20–39 and 60–79,
	/// and 40–59.
	/// </summary>
	private static uint Choose(uint x, uint y, uint z)
	{
		return (x & y) | (~x & z);
	}

	private static uint Parity(uint x, uint y, uint z)
	{
		return x ^ y ^ z;
	}

	private static uint Majority(uint x, uint y, uint z)
	{
		return (x & y) | (x & z) | (y & z);
	}

	/// <summary>
	/// Each loop body performs five rounds, rotating which local variable plays each role instead
	/// of shifting values, so four iterations cover 20 rounds of each function. The result is added
	/// into h1–h5. Only words 0–15 are cleared, because slots 16–79 are fully recomputed for the
	/// next block.
	/// </summary>
	private void ProcessBlock()
	{
		for (int i = 16; i < 80; i++)
		{
			// Expands the schedule with a 1-bit left rotation of the XOR of four earlier words.
			uint temp = words[i - 3] ^ words[i - 8] ^ words[i - 14] ^ words[i - 16];
			words[i] = temp << 1 | temp >> 31;
		}
		uint a = h1;
		uint b = h2;
		uint c = h3;
		uint d = h4;
		uint e = h5;
		int index = 0;
		for (int j = 0; j < 4; j++)
		{
			e += ((a << 5) | (a >> 27)) + Choose(b, c, d) + words[index++] + 1518500249;
			b = (b << 30) | (b >> 2);
			d += ((e << 5) | (e >> 27)) + Choose(a, b, c) + words[index++] + 1518500249;
			a = (a << 30) | (a >> 2);
			c += ((d << 5) | (d >> 27)) + Choose(e, a, b) + words[index++] + 1518500249;
			e = (e << 30) | (e >> 2);
			b += ((c << 5) | (c >> 27)) + Choose(d, e, a) + words[index++] + 1518500249;
			d = (d << 30) | (d >> 2);
			a += ((b << 5) | (b >> 27)) + Choose(c, d, e) + words[index++] + 1518500249;
			c = (c << 30) | (c >> 2);
		}
		for (int k = 0; k < 4; k++)
		{
			e += ((a << 5) | (a >> 27)) + Parity(b, c, d) + words[index++] + 1859775393;
			b = (b << 30) | (b >> 2);
			d += ((e << 5) | (e >> 27)) + Parity(a, b, c) + words[index++] + 1859775393;
			a = (a << 30) | (a >> 2);
			c += ((d << 5) | (d >> 27)) + Parity(e, a, b) + words[index++] + 1859775393;
			e = (e << 30) | (e >> 2);
			b += ((c << 5) | (c >> 27)) + Parity(d, e, a) + words[index++] + 1859775393;
			d = (d << 30) | (d >> 2);
			a += ((b << 5) | (b >> 27)) + Parity(c, d, e) + words[index++] + 1859775393;
			c = (c << 30) | (c >> 2);
		}
		for (int l = 0; l < 4; l++)
		{
			e += ((a << 5) | (a >> 27)) + Majority(b, c, d) + words[index++] + 2400959708u;
			b = (b << 30) | (b >> 2);
			d += ((e << 5) | (e >> 27)) + Majority(a, b, c) + words[index++] + 2400959708u;
			a = (a << 30) | (a >> 2);
			c += ((d << 5) | (d >> 27)) + Majority(e, a, b) + words[index++] + 2400959708u;
			e = (e << 30) | (e >> 2);
			b += ((c << 5) | (c >> 27)) + Majority(d, e, a) + words[index++] + 2400959708u;
			d = (d << 30) | (d >> 2);
			a += ((b << 5) | (b >> 27)) + Majority(c, d, e) + words[index++] + 2400959708u;
			c = (c << 30) | (c >> 2);
		}
		for (int m = 0; m < 4; m++)
		{
			e += ((a << 5) | (a >> 27)) + Parity(b, c, d) + words[index++] + 3395469782u;
			b = (b << 30) | (b >> 2);
			d += ((e << 5) | (e >> 27)) + Parity(a, b, c) + words[index++] + 3395469782u;
			a = (a << 30) | (a >> 2);
			c += ((d << 5) | (d >> 27)) + Parity(e, a, b) + words[index++] + 3395469782u;
			e = (e << 30) | (e >> 2);
			b += ((c << 5) | (c >> 27)) + Parity(d, e, a) + words[index++] + 3395469782u;
			d = (d << 30) | (d >> 2);
			a += ((b << 5) | (b >> 27)) + Parity(c, d, e) + words[index++] + 3395469782u;
			c = (c << 30) | (c >> 2);
		}
		h1 += a;
		h2 += b;
		h3 += c;
		h4 += d;
		h5 += e;
		wordIndex = 0;
		Array.Clear(words, 0, 16);
	}

	/// <summary>
	/// Big-endian order: the most significant byte goes first, matching ReadUInt32.
	/// </summary>
	private static void WriteUInt32(uint value, byte[] output, int offset)
	{
		output[offset] = (byte)(value >> 24);
		output[offset + 1] = (byte)(value >> 16);
		output[offset + 2] = (byte)(value >> 8);
		output[offset + 3] = (byte)value;
	}

	private static uint ReadUInt32(byte[] input, int offset)
	{
		return (uint)((input[offset] << 24) | (input[offset + 1] << 16) | (input[offset + 2] << 8) | input[offset + 3]);
	}

	public Sha1Hasher Clone()
	{
		return new Sha1Hasher(this);
	}

	/// <summary>
	/// Replaces this instance's state entirely, including a newly allocated word buffer.
	/// </summary>
	public void CopyFrom(Sha1Hasher other)
	{
		CopyState(other);
	}
}
