#!/bin/bash
# プリンタの代わりに PDF プリンタ (CUPS と cups-pdf) を用意する (起動コマンドと CI が使う)。
#   足りないパッケージを入れ、スケジューラが動いていなければ起動し、キュー PDF が無ければ既定として加える。
set -e
need=""
for p in cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $need
fi
if ! lpstat -r | grep -q "is running"; then
    cupsd
    until lpstat -r | grep -q "is running"; do sleep 1; done
fi
if ! lpstat -v PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
    lpadmin -d PDF
fi
echo "Printer: $(lpstat -d)"
