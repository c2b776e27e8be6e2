/* STAND-IN for AVHStream (AVHStream_x64), the native library of the AVH video capture card that 059's AvhWrapper
 * imports (used by 144's VideoDisplayManager in AVH mode, 004's AvhConfig and 128's configuration checks). This
 * machine has no AVH card: the library exports exactly the imported functions and reports the card absent, so
 * initialising, streaming, status and thumbnails fail (non-zero / FALSE) and nothing is ever streamed. */
#include <stdint.h>

typedef int BOOL; /* a Win32 BOOL: what .NET marshals bool to by default */
#define AVH_NOT_PRESENT (-1)

BOOL ExpIsAvhPresent(void) { return 0; }
BOOL ExpIsInitialized(void) { return 0; }
BOOL ExpIsStreaming(void) { return 0; }
int ExpInitAll(void *hWnd) { return AVH_NOT_PRESENT; }
int ExpInitAllWithLog(void *hWnd, const char *logFile) { return AVH_NOT_PRESENT; }
int ExpStartStreaming(void) { return AVH_NOT_PRESENT; }
int ExpStopStreaming(void) { return AVH_NOT_PRESENT; }
int ExpClose(void) { return AVH_NOT_PRESENT; }
int ExpRefresh(void) { return AVH_NOT_PRESENT; }
int ExpGetAvhStatus(void *avhState) { return AVH_NOT_PRESENT; }
int ExpSetAudioConf(const void *audioConf) { return AVH_NOT_PRESENT; }
BOOL ExpGrabThumbnail(uint32_t height, uint32_t width, const char *pathName, uint8_t format) { return 0; }
BOOL ExpSetNewWindow(void *hWnd) { return 0; }
