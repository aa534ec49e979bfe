/*
 * Stand-in for the one Windows user32.dll function the validation utility calls, which mono
 * cannot supply on this system. Built to libuser32.so beside the program, where mono finds it
 * for DllImport("user32.dll").
 *
 * RegisterWindowMessage gives each distinct string its own message id, the same id every time
 * it is asked again, from the range Windows uses for registered messages (0xC000 to 0xFFFF).
 * 0 means failure: an empty string, or a full table.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define FIRST_ID 0xC000
#define COUNT (0xFFFF - FIRST_ID + 1)

static char *names[COUNT];
static unsigned int used;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int id = 0, i;
    if (!name || !*name)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < used && !id; i++)
        if (strcmp(names[i], name) == 0)
            id = FIRST_ID + i;
    if (!id && used < COUNT) {
        names[used] = strdup(name);
        id = FIRST_ID + used++;
    }
    pthread_mutex_unlock(&lock);
    return id;
}
