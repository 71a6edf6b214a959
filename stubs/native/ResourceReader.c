/* Stand-in for ResourceReader.dll, which reads a string resource out of a program file on the
 * machines the wizard was written for. Here the named file is plain UTF-8 text, one string a
 * line written as "id=text"; GetString copies the text of the id into the caller's buffer of 256
 * characters and returns false when the file or the id is missing. */
#include "stubstate.h"

int GetString(const wchar16 *file, int id, wchar16 *buffer)
{
    char *name = utf16_to_utf8(file), line[8192], prefix[32];
    FILE *f = fopen(name, "r");
    int found = 0;
    free(name);
    if (!f) return 0;
    snprintf(prefix, sizeof prefix, "%d=", id);
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, prefix, strlen(prefix)) == 0) {
            utf8_to_utf16(line + strlen(prefix), buffer, 256);
            found = 1;
        }
    }
    fclose(f);
    return found;
}
