export MONO_IOMAP = all
export ProgramFiles = $(CURDIR)/bin
MCS = mcs -r:System.Windows.Forms -r:System.Drawing
SIM = bin/CutViewer Mill

bin/CutViewer.dll: src/*.cs stubs/*
	mkdir -p "$(SIM)"
	cp stubs/*.exe "$(SIM)"
	ln -sfn "CutViewer Mill" "$(SIM)\\"
	$(MCS) -out:bin/CamBam.exe stubs/CamBam.cs
	$(MCS) -t:library -r:bin/CamBam.exe -out:$@ src/*.cs

bin/Tests.dll: bin/CutViewer.dll tests/*.cs
	$(MCS) -t:library -pkg:nunit -r:bin/CamBam.exe -r:$< -out:$@ tests/*.cs

test: bin/Tests.dll
	xvfb-run -a nunit-console -nologo -noshadow -noresult $<

run: bin/CutViewer.dll
	mono bin/CamBam.exe "$(DRAWING)" "$(OUTFILE)" $<
