src/bin/WebServiceAndFlash.dll: src/login.asmx.cs
	mkdir -p src/bin
	mcs -target:library -r:System.Web -r:System.Web.Services -out:$@ $<

run: src/bin/WebServiceAndFlash.dll
	nginx -p $(CURDIR)/ -c nginx.conf -e stderr -g 'daemon off;' & trap "kill $$!" EXIT INT TERM; \
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000

test: src/bin/WebServiceAndFlash.dll
	bash test.sh

.PHONY: run test
