/* STAND-IN for ShuttlePro2, the driver library of the ShuttlePro jog/shuttle device, which 133's ShuttlePro2Wrapper
 * loads (ExpInit, ExpInitEx, ExpClose). The device is absent here: its reports come from the source that the
 * environment variable SHUTTLEPRO2_DEVICE names, a FIFO (mkfifo) that a user or a test writes to, one report a line of
 * three numbers: the jog wheel's position (0-255, counting up as it turns forward and down as it turns back), the
 * shuttle ring's (-7 to 7, 0 centred) and the buttons held (a bit mask, 0 once released; e.g. 0x10, button 5).
 * A reader thread hands each report to the command callback as the device's driver does: one word with the jog in its
 * high byte and the shuttle in its low byte, and the buttons' word; a line that is not three numbers is skipped.
 * Initialisation fails, as with the device unplugged, when the source is not there; a source that ends or fails is
 * reported to the status callback (SHUTTLE_PRO_STATUS_TOO_MANY_ERRORS), as a device that stops answering. ExpClose
 * stops the reading. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef void (*ShuttleCommand)(uint16_t jogShuttle, uint16_t buttons);
typedef void (*ShuttleStatus)(uint32_t status);

#define SHUTTLE_PRO_STATUS_TOO_MANY_ERRORS 1

static pthread_mutex_t s_Lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t s_Reader;
static int s_Running;
static int s_Source = -1;
static int s_Wake[2] = { -1, -1 };
static ShuttleCommand s_Command;
static ShuttleStatus s_Status;

/* A call of a callback, made on a thread of its own that ends with it: Mono waits, as its process ends, for every thread
 * of a library that has run managed code and still runs, so the reader thread itself never calls. */
typedef struct { int command; uint16_t jogShuttle, buttons; uint32_t status; } Call;

static void *Deliver(void *arg)
{
    Call *call = arg;
    if (call->command)
        s_Command(call->jogShuttle, call->buttons);
    else
        s_Status(call->status);
    return NULL;
}

static void Hand(Call *call)
{
    pthread_t thread;
    if (pthread_create(&thread, NULL, Deliver, call) == 0)
        pthread_join(thread, NULL);
}

/* One line of the source: jog, shuttle, buttons. */
static void Report(const char *line)
{
    Call call = { 1, 0, 0, 0 };
    char *end;
    long jog, shuttle, buttons;
    jog = strtol(line, &end, 0);
    if (end == line)
        return;
    line = end;
    shuttle = strtol(line, &end, 0);
    if (end == line)
        return;
    line = end;
    buttons = strtol(line, &end, 0);
    if (end == line)
        return;
    call.jogShuttle = (uint16_t)(((jog & 0xFF) << 8) | (shuttle & 0xFF));
    call.buttons = (uint16_t)buttons;
    Hand(&call);
}

/* The reader thread: the source's lines until ExpClose wakes it or the source ends. */
static void *Read(void *arg)
{
    char buffer[256];
    size_t used = 0;
    struct pollfd fds[2] = { { s_Source, POLLIN, 0 }, { s_Wake[0], POLLIN, 0 } };
    for (;;)
    {
        char *start, *newline;
        ssize_t n;
        if (poll(fds, 2, -1) < 0)
        {
            if (errno == EINTR)
                continue;
            break;
        }
        if (fds[1].revents)
            return NULL;
        n = read(s_Source, buffer + used, sizeof buffer - 1 - used);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            break;
        used += (size_t)n;
        start = buffer;
        while ((newline = memchr(start, '\n', (size_t)(buffer + used - start))) != NULL)
        {
            *newline = 0;
            Report(start);
            start = newline + 1;
        }
        used -= (size_t)(start - buffer);
        memmove(buffer, start, used);
        /* a line longer than the buffer is no report: dropped */
        if (used == sizeof buffer - 1)
            used = 0;
    }
    if (s_Status)
    {
        Call call = { 0, 0, 0, SHUTTLE_PRO_STATUS_TOO_MANY_ERRORS };
        Hand(&call);
    }
    return NULL;
}

/* Stops the reading and closes the source; nothing to do when none is open. */
int ExpClose(void)
{
    pthread_mutex_lock(&s_Lock);
    if (s_Running)
    {
        if (write(s_Wake[1], "", 1) < 0) { }
        pthread_join(s_Reader, NULL);
        close(s_Source);
        close(s_Wake[0]);
        close(s_Wake[1]);
        s_Source = s_Wake[0] = s_Wake[1] = -1;
        s_Command = NULL;
        s_Status = NULL;
        s_Running = 0;
    }
    pthread_mutex_unlock(&s_Lock);
    return 0;
}

/* Opens the source and starts handing its reports to the callbacks: 0 once done, -1 when the source is not there. */
int ExpInitEx(ShuttleCommand command, ShuttleStatus status)
{
    const char *path = getenv("SHUTTLEPRO2_DEVICE");
    int result = -1;
    ExpClose();
    if (command == NULL || path == NULL || *path == 0)
        return -1;
    pthread_mutex_lock(&s_Lock);
    /* read and write, so that a FIFO neither waits for a writer to open nor ends when its writer closes */
    s_Source = open(path, O_RDWR | O_CLOEXEC);
    if (s_Source >= 0)
    {
        if (pipe2(s_Wake, O_CLOEXEC) == 0)
        {
            s_Command = command;
            s_Status = status;
            if (pthread_create(&s_Reader, NULL, Read, NULL) == 0)
            {
                s_Running = 1;
                result = 0;
            }
            else
            {
                close(s_Wake[0]);
                close(s_Wake[1]);
                s_Wake[0] = s_Wake[1] = -1;
            }
        }
        if (result != 0)
        {
            close(s_Source);
            s_Source = -1;
        }
    }
    pthread_mutex_unlock(&s_Lock);
    return result;
}

/* ExpInitEx without a status callback. */
int ExpInit(ShuttleCommand command)
{
    return ExpInitEx(command, NULL);
}
