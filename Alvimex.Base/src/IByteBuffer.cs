/*
 * Disposable byte access by index, reading through out and writing by ref.
 */
using System;

interface IByteBuffer : IDisposable
{
    void Get(int index, out byte value);

    void Set(int index, ref byte value);
}
