/* Stand-in for Windows' shell32 on Linux: SHEmptyRecycleBin empties the freedesktop Trash. */
#define _XOPEN_SOURCE 500
#include <ftw.h>
#include <stdio.h>
#include <stdlib.h>

static int removeEntry(const char *path, const struct stat *info, int flag, struct FTW *walk)
{
    return walk->level > 0 ? remove(path) : 0;
}

int SHEmptyRecycleBin(void *window, const char *rootPath, int flags)
{
    const char *folders[] = { "files", "info" };
    const char *data = getenv("XDG_DATA_HOME");
    char path[4096];
    for (int i = 0; i < 2; i++)
    {
        if (data) snprintf(path, sizeof path, "%s/Trash/%s", data, folders[i]);
        else snprintf(path, sizeof path, "%s/.local/share/Trash/%s", getenv("HOME"), folders[i]);
        nftw(path, removeEntry, 16, FTW_DEPTH | FTW_PHYS);
    }
    return 0;
}
