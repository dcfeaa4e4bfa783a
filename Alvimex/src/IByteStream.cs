/*
 * Disposable contract to read a byte out or replace one by reference.
 */
using System;

internal interface IByteStream : IDisposable
{
    void ReadByteAt(int count, out byte value);

    void ReplaceByteAt(int count, ref byte value);
}
