# Runs the program in a terminal on each equation
cd "$(dirname "$0")/src/QuadratisEquationSolver/QuadraticEquationSolver" && dotnet build -v q || exit 1
p=0 f=0
t() {
    o=$(printf '%s\n' $1 $2 $3 x | script -qec 'dotnet run --no-build' /dev/null | tr -d '\r')
    shift 3
    for l; do echo "$o" | grep -q "^$l\$" || { f=$((f+1)); echo "FAIL: $l"; return; }; done
    p=$((p+1))
}
t 1 -3 2 'x1 = 2' 'x2 = 1'
t 1 2 1 'x = -1'
t 1 0 1 'Equation has not roots (in real domain)'
echo "$p passed, $f failed"
[ $f = 0 ]
