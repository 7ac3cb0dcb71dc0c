/* Stand-in for maplay.dll, the phone's native media player (a device).
 * Built into libmaplay.so beside BrateNia.exe; it plays nothing, it keeps each handle's state
 * and writes every call with its argument to standard error. */
#include <stdio.h>
#include <stdlib.h>

/* MAP_STREAMING_STATUS in SharedTypes.cs, in its order. */
enum { MAP_STREAMING_DISABLED, MAP_STREAMING_DISCONNECTED, MAP_STREAMING_CONNECTING,
       MAP_STREAMING_BUFFERING, MAP_STREAMING_CONNECTED };

enum state { CLOSED, OPENED, PLAYING, PAUSED, STOPPED };

typedef struct { enum state state; } player;

static void say(const char *call, void *handle, const char *arg)
{
    fprintf(stderr, "maplay: %s(%p%s%s)\n", call, handle, arg ? ", " : "", arg ? arg : "");
}

void *MAP_Initialize(void)
{
    player *p = calloc(1, sizeof(player));
    say("MAP_Initialize", p, NULL);
    return p;
}

void MAP_AfterInit(void *h) { say("MAP_AfterInit", h, NULL); }

void MAP_Uninitialize(void *h)
{
    say("MAP_Uninitialize", h, NULL);
    free(h);
}

int MAP_OpenURL(void *h, const char *url)
{
    say("MAP_OpenURL", h, url);
    ((player *)h)->state = OPENED;
    return 1;
}

int MAP_Open(void *h, const char *file)
{
    say("MAP_Open", h, file);
    ((player *)h)->state = OPENED;
    return 1;
}

void MAP_Close(void *h)
{
    say("MAP_Close", h, NULL);
    ((player *)h)->state = CLOSED;
}

/* Playing needs an opened source, as a real player would. */
int MAP_Play(void *h)
{
    player *p = h;
    say("MAP_Play", h, NULL);
    if (p->state == CLOSED)
        return 0;
    p->state = PLAYING;
    return 1;
}

void MAP_Pause(void *h)
{
    player *p = h;
    say("MAP_Pause", h, NULL);
    if (p->state == PLAYING)
        p->state = PAUSED;
}

void MAP_Stop(void *h)
{
    player *p = h;
    say("MAP_Stop", h, NULL);
    if (p->state != CLOSED)
        p->state = STOPPED;
}

int MAP_GetStreamingStatus(void *h)
{
    switch (((player *)h)->state) {
    case CLOSED: return MAP_STREAMING_DISABLED;
    case PLAYING: return MAP_STREAMING_CONNECTED;
    default: return MAP_STREAMING_DISCONNECTED;
    }
}

long long MAP_GetCurrent(void *h) { say("MAP_GetCurrent", h, NULL); return 0; }

long long MAP_GetDuration(void *h) { say("MAP_GetDuration", h, NULL); return 0; }
