/*
 * Signals that replay data could not be read.
 */
using System;

public class NoValidReplayException : Exception
{
    public NoValidReplayException()
    {
    }
}
