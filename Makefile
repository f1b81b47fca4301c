MCS = mcs -unsafe -r:Microsoft.VisualC

Program.dll: src/*.cs
	$(MCS) -t:library -out:$@ src/*.cs

test: Program.dll
	$(MCS) -out:Test.exe src/*.cs tests/*.cs
	mono Test.exe
