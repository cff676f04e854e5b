SOURCES = $(wildcard src/*.cs)
LIBRARY = src/bin/Pick_List_Test.dll

.PHONY: run test

$(LIBRARY): $(SOURCES)
	mkdir -p src/bin
	mcs -target:library -out:$@ -r:System.Web -r:System.Data $(SOURCES)

run: $(LIBRARY)
	bash serve.sh

test: $(LIBRARY)
	bash serve.sh bash tests/pages.sh
