/* Stand-in for Windows' multimedia wave functions (winmm.dll) that NAudio's WaveOut and WaveIn
 * call, for a machine with no sound card: opening a playback or recording device answers that no
 * driver is present, so the voice forms run their own error path, and closing the handle that was
 * never opened answers that it is not valid, as on Windows. Built as libwinmm.so beside NAudio.dll,
 * where Mono finds it. */
#include <stdint.h>

#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NODRIVER 6

unsigned int waveOutOpen(void **handle, intptr_t device, const void *format, intptr_t callback,
                         intptr_t instance, unsigned int flags)
{
    *handle = 0;
    return MMSYSERR_NODRIVER;
}

unsigned int waveOutClose(void *handle)
{
    return MMSYSERR_INVALHANDLE;
}

unsigned int waveInOpen(void **handle, intptr_t device, const void *format, intptr_t callback,
                        intptr_t instance, unsigned int flags)
{
    *handle = 0;
    return MMSYSERR_NODRIVER;
}
