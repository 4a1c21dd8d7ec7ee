/*
 * Stand-in for PickIconDlg of Windows' shell32.dll: the shell's icon picker dialog, which this
 * machine lacks. Built as libshell32.so beside the program, where Mono finds it for
 * DllImport("shell32.dll"). It stands for the user accepting the icon that the dialog opened on:
 * the file buffer (UTF-16) and the index stay as they came, and it returns 1. With the
 * environment variable PICKICONDLG_CANCEL set, it stands for the user cancelling, and returns 0.
 */
#include <stdint.h>
#include <stdlib.h>

int PickIconDlg(void *owner, uint16_t *file, int fileSize, int *index)
{
    (void)owner;
    (void)file;
    (void)fileSize;
    (void)index;
    return getenv("PICKICONDLG_CANCEL") ? 0 : 1;
}
