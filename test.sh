#!/bin/bash
# Run by `make test`: starts the service on loopback as `make run` does and checks its two web methods over SOAP.
$HOST & mono=$!
$PROXY & web=$!
trap 'kill $mono $web' EXIT
pass=0 fail=0
check() # name, method, parameters, pattern the answer must hold
{
  if curl -s -m 120 http://127.0.0.1:8080/login.asmx -H 'Content-Type: text/xml; charset=utf-8' \
    -H "SOAPAction: \"http://tempuri.org/$2\"" -d "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><$2 xmlns=\"http://tempuri.org/\">$3</$2></Body></Envelope>" | grep -q "$4"
  then pass=$((pass + 1))
  else echo "FAIL: $1"; fail=$((fail + 1))
  fi
}
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/login.asmx && break; sleep 1; done
check getList getList '' '<sName>admin</sName>.*<sName>nisse</sName>.*<sName>kalle</sName>.*<sName>Demo</sName></oUserList></getListResult>'
check 'admin logs in' loginUser '<sUsername>admin</sUsername><sPassword>admin</sPassword>' '<sName>Adam</sName><sEmail>admin@administrator.example</sEmail>'
check 'wrong password is refused' loginUser '<sUsername>admin</sUsername><sPassword>x</sPassword>' '<soap:Fault>.*ApplicationException: Error$'
check 'empty login is refused' loginUser '' '<soap:Fault>.*ApplicationException: Error$'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
