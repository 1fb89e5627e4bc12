/* Stand-in for aygshell.dll, the Windows CE shell library (stubs/native): SHFullScreen accepts
 * every request (there is no CE taskbar or SIP on this machine to hide or show). */
unsigned int SHFullScreen(void *hwndRequester, unsigned int dwState)
{
	return 1;
}
