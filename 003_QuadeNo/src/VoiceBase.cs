/*
 * Plain data holder for a voice clip's file, time and type values.
 */
using System;

    
public class VoiceBase
{
    public String voiceFile;
    public uint voiceTime;
    public uint voiceType;

    public VoiceBase()
    {
    }
}
