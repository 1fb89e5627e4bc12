#!/bin/sh
# Stand-in for the terminal's registry: Windows CE keeps the device settings in its registry, Mono keeps
# HKLM/HKCU in a store of its own. This writes into that store, where missing, the device values Start's
# service menu reads (lock state of FTP/telnet/explorer, network card, display rotation, serial expansion, language keys), as a
# terminal has them out of the factory (locked, DHCP, 0 degrees, English). Extra arguments KEY NAME VALUE add
# HKLM string values, e.g. a service password: sh device.sh 'SOFTWARE\Garvevo\Start' CB 1234
extra=""
while [ $# -ge 3 ]; do
	extra="$extra Set(LM, @\"$1\", \"$2\", \"$3\", true);"
	shift 3
done
csharp <<CS
using Microsoft.Win32;
var LM = Registry.LocalMachine; var CU = Registry.CurrentUser;
System.Action<RegistryKey, string, string, object, bool> Set = (root, key, name, value, always) =>
	{ var k = root.CreateSubKey(key); if (always || k.GetValue(name) == null) k.SetValue(name, value); k.Close(); };
Set(LM, @"Comm\FTPD", "DefaultDir", @"\FlashDisk\Extern\", false); Set(LM, @"Comm\FTPD", "IsEnabled", 1, false);
Set(LM, @"Comm\TELNETD", "IsEnabled", 0, false);
Set(LM, "init", "Launch50", "_explorer.exe", false); Set(LM, "init", "Launch97", "_VSDebugger.exe", false);
Set(LM, @"Comm\AX88772B1\Parms\Tcpip", "EnableDHCP", 1, false);
Set(LM, @"SYSTEM\GDI\ROTATION", "Angle", 0, false); Set(LM, @"SYSTEM\GDI\ROTATION", "BootupAngle", 0, false);
Set(LM, @"SYSTEM\GDI\ROTATION", "Logo", "GARVEVO GROUP", false);
Set(LM, @"Software\Toradex", "EnableSerialExp", 0, false);
Set(CU, "MUI", "CurLang", 0x409, false); Set(CU, @"Keyboard Layout\Preload", "", "00000409", false);
Set(CU, @"System\Input", "CurHKL", "00000409", false); Set(CU, @"System\Input", "CurLang", "0409", false);
Set(CU, @"Control Panel\International", "Locale", "409", false);
Set(CU, @"Control Panel\International", "LocaleName", "en-US", false);
$extra
CS
