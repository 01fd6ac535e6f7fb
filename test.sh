set -e
printf 'Left HUD pixel offset = 200\nRight HUD pixel offset = 100\nTop HUD pixel offset = 10\n' > UltrawideUiMod.cfg
out=$(dotnet run example.cs)
echo "$out" | grep -x 'HUD offsetMin (200, 0), offsetMax (-100, -10)'
echo "$out" | grep -x 'Unloaded: HUD offsetMin (0, 0), offsetMax (0, 0)'
grep -x 'Bottom HUD pixel offset = 0' UltrawideUiMod.cfg
echo PASS
