/* Stand-in for Windows' Audio Compression Manager (Msacm32.dll), which NAudio's
 * WaveFormatConversionStream calls to convert the synthesized speech to the 8000 Hz mono format
 * of the voice messages. Built as libMsacm32.so beside NAudio.dll, where Mono finds it. Only the
 * stream functions that the conversion calls are here, and only PCM to PCM (16-bit samples):
 * the channels are mixed down or copied, the rate is converted by linear interpolation, keeping
 * its position between calls so that a stream converted buffer by buffer is seamless. Other
 * formats are refused with ACMERR_NOTPOSSIBLE. */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALPARAM 11
#define ACMERR_NOTPOSSIBLE 512
#define WAVE_FORMAT_PCM 1
#define ACM_STREAMSIZEF_DESTINATION 1
#define ACMSTREAMHEADER_STATUSF_DONE 0x00010000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x00020000

#pragma pack(push, 2)
typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct {
    int32_t cbStruct;
    int32_t fdwStatus;
    intptr_t dwUser;
    uint8_t *pbSrc;
    int32_t cbSrcLength;
    int32_t cbSrcLengthUsed;
    intptr_t dwSrcUser;
    uint8_t *pbDst;
    int32_t cbDstLength;
    int32_t cbDstLengthUsed;
    intptr_t dwDstUser;
} ACMSTREAMHEADER;

typedef struct {
    WAVEFORMATEX src, dst;
    double position;   /* source frame of the next output frame, from the first frame kept */
    double last;       /* last source frame of the previous buffer, mixed to one channel */
    int haveLast;
} STREAM;

static int IsPcm16(const WAVEFORMATEX *f)
{
    return f->wFormatTag == WAVE_FORMAT_PCM && f->wBitsPerSample == 16
        && f->nChannels >= 1 && f->nChannels <= 2 && f->nSamplesPerSec > 0;
}

int acmStreamOpen(STREAM **phas, void *had, WAVEFORMATEX *src, WAVEFORMATEX *dst,
                  void *filter, void *callback, void *instance, int flags)
{
    STREAM *s;
    if (phas == NULL || src == NULL || dst == NULL) return MMSYSERR_INVALPARAM;
    if (!IsPcm16(src) || !IsPcm16(dst)) return ACMERR_NOTPOSSIBLE;
    s = calloc(1, sizeof(STREAM));
    s->src = *src;
    s->dst = *dst;
    *phas = s;
    return MMSYSERR_NOERROR;
}

int acmStreamClose(STREAM *has, int flags)
{
    free(has);
    return MMSYSERR_NOERROR;
}

int acmStreamReset(STREAM *has, int flags)
{
    has->position = 0;
    has->haveLast = 0;
    return MMSYSERR_NOERROR;
}

/* An upper bound: two frames more than the exact ratio. */
int acmStreamSize(STREAM *has, int input, int *output, int flags)
{
    const WAVEFORMATEX *in = (flags & ACM_STREAMSIZEF_DESTINATION) ? &has->dst : &has->src;
    const WAVEFORMATEX *out = (flags & ACM_STREAMSIZEF_DESTINATION) ? &has->src : &has->dst;
    double frames = (double)(input / in->nBlockAlign) * out->nSamplesPerSec / in->nSamplesPerSec;
    *output = ((int)frames + 2) * out->nBlockAlign;
    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(STREAM *has, ACMSTREAMHEADER *hdr, int flags)
{
    hdr->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(STREAM *has, ACMSTREAMHEADER *hdr, int flags)
{
    hdr->fdwStatus &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

static double Frame(const STREAM *s, const int16_t *samples, long index)
{
    if (index < 0) return s->last;
    if (s->src.nChannels == 2) return (samples[2 * index] + samples[2 * index + 1]) / 2.0;
    return samples[index];
}

/* Consumes the whole source buffer. Output frame k of the stream lies at source frame
 * k * srcRate / dstRate; frames between two buffers interpolate from the kept last frame
 * (index -1). */
int acmStreamConvert(STREAM *has, ACMSTREAMHEADER *hdr, int flags)
{
    const int16_t *in = (const int16_t *)hdr->pbSrc;
    int16_t *out = (int16_t *)hdr->pbDst;
    long frames = hdr->cbSrcLength / has->src.nBlockAlign;
    long maxOut = hdr->cbDstLength / has->dst.nBlockAlign;
    double step = (double)has->src.nSamplesPerSec / has->dst.nSamplesPerSec;
    double pos = has->position;
    long written = 0;
    int c;

    if (!has->haveLast) pos += 1;   /* nothing before the first frame: start on it */
    /* pos counts from the kept frame (0), so source frame i is at i + 1 */
    while (written < maxOut && pos <= frames)
    {
        long i = (long)pos;
        double frac = pos - i;
        double a = Frame(has, in, i - 1);
        double b = i < frames ? Frame(has, in, i) : a;
        double v = a + (b - a) * frac;
        if (v > 32767) v = 32767;
        if (v < -32768) v = -32768;
        for (c = 0; c < has->dst.nChannels; c++) out[written * has->dst.nChannels + c] = (int16_t)v;
        written++;
        pos += step;
    }
    if (frames > 0)
    {
        has->last = Frame(has, in, frames - 1);
        has->haveLast = 1;
        has->position = pos - frames;
    }
    else if (!has->haveLast)
    {
        has->position = pos - 1;
    }
    hdr->cbSrcLengthUsed = (int32_t)(frames * has->src.nBlockAlign);
    hdr->cbDstLengthUsed = (int32_t)(written * has->dst.nBlockAlign);
    hdr->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}
