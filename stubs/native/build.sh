#!/bin/bash
# Builds the device stand-ins (stubs/native/<Library>/<Library>.c, see their top comments) with gcc
# into lib<Library>.so beside the assemblies in out/FlashDisk/Public/ManagedFramework/, links them
# beside the programs in out/FlashDisk/ and out/FlashDisk/Public/Utility/, and installs the device
# state file. Mono finds "X.dll" as libX.so in the calling assembly's folder; other names are
# mapped by the callers' .dll.config. Quick and idempotent: a library is rebuilt only when its
# source is newer.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=$here/../../out/FlashDisk
lib=$out/Public/ManagedFramework
mkdir -p "$lib" "$out/Public/Utility" "$out/Public/NativeFramework"
names=(user32 SetWindowLong)
for src in "$here"/*/*.c; do
	name=$(basename "$src" .c)
	names+=("$name")
	if [ ! -e "$lib/lib$name.so" ] || [ "$src" -nt "$lib/lib$name.so" ] || [ "$here/common/device.h" -nt "$lib/lib$name.so" ]; then
		gcc -shared -fPIC -O2 -Wall -Wno-format-truncation -o "$lib/lib$name.so" "$src" -lm -ldl -lpthread
	fi
done
# coredll.dll also answers the code's user32.dll imports and stands for SetWindowLong.dll.
ln -sfn libcoredll.so "$lib/libuser32.so"
ln -sfn libcoredll.so "$lib/libSetWindowLong.so"
for name in "${names[@]}"; do
	ln -sfn "Public/ManagedFramework/lib$name.so" "$out/lib$name.so"
	ln -sfn "../ManagedFramework/lib$name.so" "$out/Public/Utility/lib$name.so"
done
cp -u "$here/device.state" "$out/Public/NativeFramework/device.state"
