# Builds the il2cpp stand-in beside the launcher, where the resolve handler looks.
all: bin/il2cpp.exe bin/Program.exe

bin/il2cpp.exe: stubs/il2cpp.cs
	mkdir -p bin
	mcs -out:$@ $<

bin/Program.exe: src/Program.cs bin/il2cpp.exe
	mcs -out:$@ -r:bin/il2cpp.exe $<

# Lib.dll: a library for the resolve test to find by its own name.
test: all
	mcs -out:tests/Tests.exe tests/Tests.cs
	mcs -target:library -out:bin/Lib.dll tests/Tests.cs
	mono tests/Tests.exe

.PHONY: all test
