/* STAND-IN for TorbetorMXF.dll, the native MXF library of the product (a Windows DLL this machine lacks).
 * It exports only the two functions that 038 ZaltaRel calls; their DllImports use the decorated Windows names
 * (?GenerateId@@YAHKPADI@Z, ?GetIdTime@@YA_KPBD@Z), which an ELF library cannot export, so the dllmap of
 * build/IPDirector.Legacy/IPDirector.Legacy.dll.config points Mono at the plain names below:
 *   GenerateId(serial, buffer, size): a new 8-character clip ID (Louth ID) for this machine, made of the
 *     machine serial (2 base-36 digits) and the creation second since 2000-01-01 (6 base-36 digits); the IDs
 *     of one process never repeat (a second already used moves on to the next one);
 *   GetIdTime(id): the creation time of such an ID, in seconds since 1970-01-01, or 0 for any other text.
 * It reads no MXF file: the other entry points that ZaltaRel declares are never called. */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define EPOCH_2000 946684800ULL
static const char DIGITS[] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
static uint64_t s_LastSecond = 0;

static int DigitValue(char c)
{
    const char *p = (c >= 'a' && c <= 'z') ? strchr(DIGITS, c - 'a' + 'A') : strchr(DIGITS, c);
    return (p == 0 || c == '\0') ? -1 : (int)(p - DIGITS);
}

int GenerateId(uint32_t serial, char *buffer, uint32_t size)
{
    uint64_t second = (uint64_t)time(0) - EPOCH_2000;
    int i;
    if (buffer == 0 || size < 9)
        return 1;
    if (second <= s_LastSecond)
        second = s_LastSecond + 1;
    s_LastSecond = second;
    buffer[0] = DIGITS[(serial / 36) % 36];
    buffer[1] = DIGITS[serial % 36];
    for (i = 7; i >= 2; i--) {
        buffer[i] = DIGITS[second % 36];
        second /= 36;
    }
    buffer[8] = '\0';
    return 0;
}

uint64_t GetIdTime(const char *id)
{
    uint64_t second = 0;
    int i;
    if (id == 0 || strlen(id) != 8)
        return 0;
    for (i = 0; i < 8; i++) {
        int v = DigitValue(id[i]);
        if (v < 0)
            return 0;
        if (i >= 2)
            second = second * 36 + (uint64_t)v;
    }
    return second + EPOCH_2000;
}
