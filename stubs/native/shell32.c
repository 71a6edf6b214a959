/* Stand-in for shell32.dll's ShellExecute. It starts lpFile (trimmed) from lpDirectory with
 * lpParameters split on blanks, double quotes grouping and removed, and does not wait. It returns
 * 42 (above 32, success) or 2 when the file is missing. Strings arrive as UTF-8 (CharSet.Auto). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

static char *trim(const char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *t = strdup(s);
    size_t n = strlen(t);
    while (n > 0 && (t[n - 1] == ' ' || t[n - 1] == '\t')) t[--n] = 0;
    return t;
}

int ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                 const char *directory, int show)
{
    char *name = trim(file ? file : "");
    char path[4096];
    char *args[256];
    int argc = 0;
    (void)hwnd; (void)operation; (void)show;
    if (name[0] == '/' || !directory || !*directory) snprintf(path, sizeof path, "%s", name);
    else snprintf(path, sizeof path, "%s/%s", directory, name);
    free(name);
    if (access(path, X_OK) != 0) return 2;

    args[argc++] = strdup(path);
    const char *p = parameters ? parameters : "";
    while (*p && argc < 255) {
        while (*p == ' ' || *p == '\t') p++;
        if (!*p) break;
        char *arg = malloc(strlen(p) + 1);
        int n = 0, quoted = 0;
        while (*p && (quoted || (*p != ' ' && *p != '\t'))) {
            if (*p == '"') quoted = !quoted;
            else arg[n++] = *p;
            p++;
        }
        arg[n] = 0;
        args[argc++] = arg;
    }
    args[argc] = NULL;

    /* The grandchild runs the program, so nothing is left to reap. */
    pid_t child = fork();
    if (child == 0) {
        if (fork() == 0) {
            if (directory && *directory && chdir(directory) != 0) _exit(127);
            execv(path, args);
            _exit(127);
        }
        _exit(0);
    }
    if (child > 0) waitpid(child, NULL, 0);
    for (int i = 0; i < argc; i++) free(args[i]);
    return child > 0 ? 42 : 2;
}
