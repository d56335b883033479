# Builds the program with the stand-ins (stubs/) and runs its tests or the program itself under
# Mono; see README.md.
export LD_LIBRARY_PATH := $(CURDIR)/stubs/winhid
XUNIT := $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

.PHONY: test run

stubs/winhid/libhid.so: stubs/winhid/winhid.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lpthread
	ln -sf libhid.so stubs/winhid/libsetupapi.so
	ln -sf libhid.so stubs/winhid/libkernel32.so

test: stubs/winhid/libhid.so
	dotnet build tests -c Release
	HOME=$$(mktemp -d) xvfb-run -a mono $(XUNIT) tests/bin/Release/net48/WindowsFormsAppHID.Tests.dll -parallel none -noappdomain

run: stubs/winhid/libhid.so
	dotnet build src -c Release
	mono src/bin/Release/net48/WindowsFormsAppHID.exe
