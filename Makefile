# Builds the suite and its stand-ins into bin/, and runs the tests under Xvfb.
BIN = bin
NATIVE = $(BIN)/libuser32.so $(BIN)/libUser32.so $(BIN)/libMediaInfo.so

all: $(NATIVE)
	dotnet build AutoFrequency.slnx

$(BIN)/libuser32.so: stubs/user32/user32.c
	mkdir -p $(BIN)
	gcc -shared -fPIC -O2 -Wall -o $@ $<

$(BIN)/libUser32.so: $(BIN)/libuser32.so
	ln -sf libuser32.so $@

$(BIN)/libMediaInfo.so: stubs/mediainfo/mediainfo.c
	mkdir -p $(BIN)
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lmediainfo

test: all
	rm -rf $(BIN)/home && mkdir $(BIN)/home
	MONO_IOMAP=all xvfb-run -a -s "-noreset -screen 0 1280x1024x24" dotnet test tests/AutoFrequency.Tests.csproj -- RunConfiguration.EnvironmentVariables.HOME=$(CURDIR)/$(BIN)/home

.PHONY: all test
