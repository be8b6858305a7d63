export HOST = fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000
export PROXY = nginx -p $(CURDIR)/ -c nginx.conf -e stderr

src/bin/WebServiceAndFlash.dll: src/login.asmx.cs
	mkdir -p src/bin
	mcs -target:library -r:System.Web -r:System.Web.Services -out:$@ $<

run: src/bin/WebServiceAndFlash.dll
	$(PROXY) & trap "kill $$!" EXIT INT TERM; $(HOST)

test: src/bin/WebServiceAndFlash.dll
	bash test.sh

.PHONY: run test
