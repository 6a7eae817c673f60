#!/bin/bash
# Builds the site, starts it with ./start.sh and checks its pages with curl.
cd "$(dirname "$0")/.."
dotnet build src || exit 1
setsid ./start.sh > start.log 2>&1 &
site=$!
trap 'kill -- -$site' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 1; done

passed=0
failed=0
# check NAME PAGE TEXT...: each TEXT stands in PAGE, and each !TEXT does not.
check()
{
    local name=$1 page=$2 text found
    shift 2
    for text in "$@"; do
        found=no
        grep -qF -- "${text#!}" <<< "$page" && found=yes
        if [[ $text == !* && $found == yes || $text != !* && $found == no ]]; then
            echo "FAIL $name: $text"
            failed=$((failed + 1))
            return
        fi
    done
    echo "ok $name"
    passed=$((passed + 1))
}
# grades C1 C2 C3: posts the grade form with its cookie and token.
grades()
{
    local jar=$(mktemp) token
    token=$(curl -s -c "$jar" http://127.0.0.1:8080/ | sed -n 's/.*name="__RequestVerificationToken" type="hidden" value="\([^"]*\)".*/\1/p')
    curl -s -b "$jar" http://127.0.0.1:8080/ --data "__RequestVerificationToken=$token&codEstudiante=17&nomEstudiante=Ana&nomMateria=Calculo&nota1=$1&nota2=$2&nota3=$3"
    rm -f "$jar"
}

check "grades 4, 4, 5 pass" "$(grades 4 4 5)" "Código: 17" "Nombre: Ana" "Materia: Calculo" "Promedio: 4.33" "HA APROBADO LA MATERIA"
check "an average of exactly 4 fails" "$(grades 4 4 4)" "Promedio: 4<" "NO HA ALCANZANDO LA NOTA SUFICIENTE"
check "a POST without the token is refused" "$(curl -s http://127.0.0.1:8080/ --data 'codEstudiante=17&nota1=4&nota2=4&nota3=5')" "!Promedio" "!HA APROBADO"
# buy PAGE QUANTITY PRICE: posts a purchase form.
buy()
{
    curl -s http://127.0.0.1:8080/Parcial/$1 --data "cantArticulos=$2&valorUnitario=$3"
}
check "5 at 25000 get 20% off" "$(buy CalculoCompra 5 25000)" "Total: 125000<" "Descuento: 25000<" "A pagar: 100000<"
check "exactly 100000 gets no discount" "$(buy CalculoCompra 4 25000)" "Total: 100000<" "Descuento: 0<" "LA COMPRA NO POSEE DESCUENTO"
check "3 at 5000 get 10% off" "$(buy CalculoPrecio 3 5000)" "Total: 15000<" "DESCUENTO DEL 10%" "Descuento: 1500<" "A pagar: 13500<"
check "2 at 10000 get 30% off" "$(buy CalculoPrecio 2 10000)" "DESCUENTO DEL 30%"
check "5 at 10000 get 50% off" "$(buy CalculoPrecio 5 10000)" "Total: 50000<" "DESCUENTO DEL 50%" "Descuento: 25000<" "A pagar: 25000<"
check "an empty quantity gets no discount" "$(buy CalculoPrecio '' 5000)" "Total: 0<" "LA COMPRA NO POSEE DESCUENTO"

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
