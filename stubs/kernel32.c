/*
 * Stand-in for the two kernel32.dll calls of the sync service's Main (Windows is not here).
 * A process here already has its terminal, so both only report success.
 * Load it with LD_PRELOAD; Mono maps kernel32.dll into the process itself.
 */
int AllocConsole(void)
{
    return 1;
}

int FreeConsole(void)
{
    return 1;
}
