/*
 * For an AudioSource, supplies a controller and an IEnumerator taking both.
 */
using UnityEngine;
using System.Collections;

public interface IAudioInstructionSet
{
    AudioTrackController GetController(AudioSource audioSource);

    IEnumerator GetInstructionSet(AudioSource audioSource,
                                  AudioTrackController controller);
}
