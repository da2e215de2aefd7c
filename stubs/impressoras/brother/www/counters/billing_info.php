<!-- Stand-in of the Brother billing page: the toner level the collector parses. -->
<html><body><dl>
<dt>Toner Remaining (Black)</dt><dd>70%</dd>
<dt>Page Counter</dt><dd>8300</dd>
</dl></body></html>
