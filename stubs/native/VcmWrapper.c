/* Stand-in for VcmWrapper.dll, the wrapper of the content analysis and network service managers
 * that exists only on the machines the wizard was written for. Every Set stores its value in the
 * stand-ins' state file (stubstate.h) and the matching Get returns it, in a later run too: an
 * unset flag reads false, an unset proxy type or port -1 and an unset area or address empty.
 * GetCommonFolerPath maps the shell folder ids to folders under the same stand-ins' folder. */
#include "stubstate.h"

static int set_flag(const char *kind, int id, int enable)
{
    char key[64];
    snprintf(key, sizeof key, "%s.%d", kind, id);
    return state_set_int(key, enable ? 1 : 0);
}

static int get_flag(const char *kind, int id, int *enabled)
{
    char key[64];
    snprintf(key, sizeof key, "%s.%d", kind, id);
    *enabled = state_get_int(key, 0);
    return 1;
}

static int set_text(const char *key, const wchar16 *text)
{
    char *value = utf16_to_utf8(text);
    int ok = state_set(key, value);
    free(value);
    return ok;
}

/* The callers pass 260-character buffers. */
static int get_text(const char *key, wchar16 *buf)
{
    char *value = state_get(key);
    utf8_to_utf16(value ? value : "", buf, 260);
    free(value);
    return 1;
}

int SetAlzMgrServiceEnable(int id, int enable) { return set_flag("alzservice", id, enable); }
int SetAlzMediaCategory(int id, int enable) { return set_flag("mediacategory", id, enable); }
int GetAlzMediaCategory(int id, int *enabled) { return get_flag("mediacategory", id, enabled); }
int SetAsyncEnable(int id) { return set_flag("async", id, 1); }
int SetINSMgrServiceEnable(int id, int enable) { return set_flag("insservice", id, enable); }
int GetINSMgrServiceEnable(int id, int *enabled) { return get_flag("insservice", id, enabled); }
int SetINSMgrEPGArea(const wchar16 *area) { return set_text("epgarea", area); }
int GetINSMgrEPGArea(wchar16 *area) { return get_text("epgarea", area); }
int SetINSMgrPROMArea(const wchar16 *area) { return set_text("promarea", area); }
int GetINSMgrPROMArea(wchar16 *area) { return get_text("promarea", area); }
int SetINSMgrProxyType(int type) { return state_set_int("proxytype", type); }
int GetINSMgrProxyType(void) { return state_get_int("proxytype", -1); }
int SetINSMgrProxyAddress(const wchar16 *address) { return set_text("proxyaddress", address); }
int GetINSMgrProxyAddress(wchar16 *address) { return get_text("proxyaddress", address); }
int SetINSMgrProxyPort(int port) { return state_set_int("proxyport", port); }
int GetINSMgrProxyPort(void) { return state_get_int("proxyport", -1); }

/* 0 on success, -1 for an unknown id. */
int GetCommonFolerPath(int csidl, wchar16 *path, int size)
{
    const char *name;
    char folder[4400];
    switch (csidl) {
    case 0x0e: name = "My Videos"; break;
    case 0x35: name = "Public/Music"; break;
    case 0x36: name = "Public/Pictures"; break;
    case 0x37: name = "Public/Videos"; break;
    default: utf8_to_utf16("", path, size); return -1;
    }
    snprintf(folder, sizeof folder, "%s/folders/%s", stub_dir(), name);
    utf8_to_utf16(folder, path, size);
    return 0;
}
