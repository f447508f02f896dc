/*
 * Holds one x-axis index with its time and display flags.
 */
using System;

namespace GraphicsLibrary
{
    public struct xCoordDateInfo
    {
        public int index;
        public UInt32 time;
        public bool isDisDate;
        public bool isToDayOneIndex;
        public bool isNotDraw;
    }
}
