#!/bin/sh
# Stand-in for real printers: starts CUPS and adds three queues that throw their output away
# (file:///dev/null), A4_Printer the default, so PrintFormat2 has printers to list. Run as root.
lpstat -r | grep -q 'is running' || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r | grep -q 'is running' && break; sleep 1; done
for p in A5_Printer A4_Printer Thermal_Printer; do
    lpadmin -p "$p" -E -v file:///dev/null || exit 1
done
lpadmin -d A4_Printer
