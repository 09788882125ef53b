/*
 * Payload of the MemoryWritten event: for each write, its axis, start address, element size and
 * parsed values.
 */
using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00050.Listener
{
  public class MemoryWrittenInfo
  {
    public byte AxisNo;
    public uint Address;
    public uint DataSize;
    public ulong[] DataValues;
  }

  public class MemoryWrittenArgs : EventArgs
  {
    public List<MemoryWrittenInfo> WrittenInfos;
  }
}
