/*
 * Stand-in for the controller's online link that CONFIGTOOL's Setting command asks before it
 * starts the I/O configurator: Oci32_21.dll (ociInit32Ex, ociOpenComChannel, ociGetPlcState,
 * ociCloseComChannel, ociExit32) and Plc\Micrexsx\Sph.dll (plcOnlCommunicatePlc), built from this
 * file as native libraries with those names and loaded through stubs/win32's LoadLibraryEx. There
 * is no controller: its state comes from the setting OCI_PLC_STATE (the environment), the
 * controller's operating state, 2 (running) when unset; 0 means it does not answer (offline).
 */
#include <stdint.h>
#include <stdlib.h>

typedef struct { int state; int debug; int64_t reserved; } PlcOnlState;

static int opened;

int ociInit32Ex(const char *name, int32_t a, int32_t b) { (void)name; (void)a; (void)b; return 0; }

int ociExit32(void) { return 0; }

int ociOpenComChannel(const char *dir, const char *resDir, const char *resName, const char *opt, uint16_t *channel)
{
    (void)dir; (void)resDir; (void)resName; (void)opt;
    *channel = 1;
    opened = 1;
    return 0;
}

int ociCloseComChannel(uint16_t channel) { (void)channel; opened = 0; return 0; }

int ociGetPlcState(uint16_t channel, PlcOnlState *state)
{
    if (!opened || channel != 1)
        return -1;
    const char *setting = getenv("OCI_PLC_STATE");
    state->state = setting ? atoi(setting) : 2;
    state->debug = 0;
    state->reserved = 0;
    return 0;
}

/* The RAS command to the controller: nothing answers it here. */
int16_t plcOnlCommunicatePlc(void) { return -1; }
