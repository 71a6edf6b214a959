/* Stand-in for PELVOVANServiceSetting.dll, which starts and stops the manager services on the
 * machines the wizard was written for. StartMisogiService records the state asked for under
 * "service.<name>" in the stand-ins' state file (stubstate.h). */
#include "stubstate.h"

int StartMisogiService(const wchar16 *name, int state)
{
    char *service = utf16_to_utf8(name);
    char key[1024];
    snprintf(key, sizeof key, "service.%s", service);
    free(service);
    return state_set_int(key, state ? 1 : 0);
}
