/* Stand-in for EP3.dll, the voice chip maker's native library that compresses the voice tracks and
 * builds the memory image that is sent to the panel (a codec engine of its own, not rebuilt here).
 * Built as libEP3.so and EP3.dll beside the program. It lets the voice synthesis code run: a
 * "compressed" track is the track's PCM data unchanged, and the memory image is a 4096-byte header
 * of 0xFF followed by the entries of the second table (the project's data block first), then those
 * of the first table, each its data file, its track or Size bytes of 0xFF for an empty slot.
 * Voice macro entries are not written. Paths come with Windows separators and are read with '/'.
 * The ISD (Leda) manager loads the library through kernel32's LoadLibrary and GetProcAddress:
 * EP3LoadLibrary, EP3GetProcAddress and EP3FreeLibrary stand in for them (dllmap in the program's
 * configuration). */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define MAX_FILENAME_LEN 256
#define MAX_PATHNAME_LEN 260
#define MT_DAT 4

typedef struct {
    char ProjectDir[MAX_FILENAME_LEN];
    char ResampleDir[MAX_PATHNAME_LEN];
    char BinDir[MAX_PATHNAME_LEN];
    char MemFileName[MAX_PATHNAME_LEN];
    unsigned char ClkCfg;
    double Fclk;
    double Fs;
    int32_t IntMem;
} AppConfig;

typedef struct {
    int32_t Num;
    char WavFile[MAX_FILENAME_LEN];
    char WavOut[MAX_FILENAME_LEN];
    char CompName[MAX_FILENAME_LEN];
    uint32_t Size;
    int32_t SRCode;
    int32_t CompType;
    uint8_t MessageType;
    uint32_t VPBeginAddress;
} AppVPEntry;

static AppConfig config;

static const char *LocalPath(const char *path, char *local, size_t length)
{
    size_t i;
    strncpy(local, path, length - 1);
    local[length - 1] = 0;
    for (i = 0; local[i]; i++) if (local[i] == '\\') local[i] = '/';
    return local;
}

static FILE *OpenPath(const char *path, const char *mode)
{
    char local[1024];
    return fopen(LocalPath(path, local, sizeof(local)), mode);
}

void *CreateEP3(void) { return calloc(1, 1); }

void DestroyEP3(void *ptr) { free(ptr); }

int EP3Init(void *ptr, AppConfig *cfg)
{
    config = *cfg;
    return 0;
}

/* Writes the data chunk of the wave file to CompName, its size to *size and the wave file's
 * name to binName. */
int EP3CompressVoice(const char *wavFile, char *binName, char *compName, uint32_t *size, int srCode, int compType)
{
    FILE *in = OpenPath(wavFile, "rb"), *out;
    char id[4];
    uint32_t length = 0;
    int found = 0;
    if (in == NULL) return -1;
    fseek(in, 12, SEEK_SET);
    while (fread(id, 1, 4, in) == 4 && fread(&length, 4, 1, in) == 1)
    {
        if (memcmp(id, "data", 4) == 0) { found = 1; break; }
        fseek(in, length + (length & 1), SEEK_CUR);
    }
    out = found ? OpenPath(compName, "wb") : NULL;
    if (out == NULL) { fclose(in); return -1; }
    *size = 0;
    while (length > 0)
    {
        char buffer[4096];
        size_t n = fread(buffer, 1, length < sizeof(buffer) ? length : sizeof(buffer), in);
        if (n == 0) break;
        fwrite(buffer, 1, n, out);
        *size += (uint32_t)n;
        length -= (uint32_t)n;
    }
    fclose(out);
    fclose(in);
    strcpy(binName, wavFile);
    return 0;
}

static int WriteEntry(FILE *mem, const AppVPEntry *entry)
{
    uint32_t written = 0;
    FILE *in = NULL;
    if (entry->WavFile[0] != 0)
    {
        in = OpenPath(entry->MessageType == MT_DAT ? entry->WavFile : entry->CompName, "rb");
        if (in == NULL) return -1;
        int c;
        while ((entry->MessageType != MT_DAT || written < entry->Size) && (c = fgetc(in)) != EOF)
        {
            fputc(c, mem);
            written++;
        }
        fclose(in);
    }
    for (; written < entry->Size; written++) fputc(0xFF, mem);
    return 0;
}

int EP3CreateDownloadFile2(int numOfVP, AppVPEntry *vpTable, int numOfRM, AppVPEntry *rmTable,
                           int numOfVM, void *vmTable)
{
    FILE *mem = OpenPath(config.MemFileName, "wb");
    int i, result = 0;
    if (mem == NULL) return -1;
    for (i = 0; i < 4096; i++) fputc(0xFF, mem);
    for (i = 0; i < numOfRM && result == 0; i++) result = WriteEntry(mem, &rmTable[i]);
    for (i = 0; i < numOfVP && result == 0; i++) result = WriteEntry(mem, &vpTable[i]);
    fclose(mem);
    return result;
}

void *EP3LoadLibrary(const char *path)
{
    char local[1024];
    return dlopen(LocalPath(path, local, sizeof(local)), RTLD_NOW);
}

/* Like GetProcAddress, no module gives no function (dlsym would search every loaded library). */
void *EP3GetProcAddress(void *module, const char *name) { return module == NULL ? NULL : dlsym(module, name); }

int EP3FreeLibrary(void *module) { return dlclose(module) == 0; }
