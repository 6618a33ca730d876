/*
 * Stand-in for user32.dll under Mono (Mono has none): the three functions that
 * Win32Api.ChangeMdiBorder imports. There are no Win32 windows here, so it only keeps
 * each window's style values: GetWindowLong returns what SetWindowLong stored (0 at
 * first), and SetWindowPos has no frame to redraw. Built by ./run into libuser32.dll.so.
 */
#include <stddef.h>

#define MAX_VALUES 1024

struct window_value {
    void *hwnd;
    int index;
    int value;
};

static struct window_value values[MAX_VALUES];
static int count;

static struct window_value *find(void *hwnd, int index, int add)
{
    for (int i = 0; i < count; i++) {
        if (values[i].hwnd == hwnd && values[i].index == index)
            return &values[i];
    }
    if (!add || count == MAX_VALUES)
        return NULL;
    values[count].hwnd = hwnd;
    values[count].index = index;
    values[count].value = 0;
    return &values[count++];
}

int GetWindowLong(void *hwnd, int index)
{
    struct window_value *v = find(hwnd, index, 0);
    return v ? v->value : 0;
}

/* Returns the previous value, as the Windows function does. */
int SetWindowLong(void *hwnd, int index, int value)
{
    struct window_value *v = find(hwnd, index, 1);
    int old = 0;
    if (v) {
        old = v->value;
        v->value = value;
    }
    return old;
}

int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, unsigned int flags)
{
    return 1;
}
