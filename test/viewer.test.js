const assert = require("node:assert");
const fs = require("node:fs");
const os = require("node:os");
const path = require("node:path");
const { pathToFileURL } = require("node:url");
const { test } = require("node:test");
const { chromium } = require("playwright-core");

test("the installed viewer page shows each picked file's name and text, in order", async () => {
    const pagePath = path.join(process.env.APPDATA, "AnalyzerSDCardDataViewer", "html", "index.html");
    const folder = fs.mkdtempSync(path.join(os.tmpdir(), "viewer-"));
    const first = path.join(folder, "LOG001.TXT");
    const second = path.join(folder, "LOG002.TXT");
    fs.writeFileSync(first, "1,2,3\n");
    fs.writeFileSync(second, "<b>4</b>\n");

    const browser = await chromium.launch({ executablePath: "/usr/bin/chromium", args: ["--no-sandbox"] });
    try {
        const page = await browser.newPage();
        await page.goto(pathToFileURL(pagePath).href);
        const shown = async () => {
            await page.waitForFunction(() => [...document.querySelectorAll("#view pre")].every((pre) => pre.textContent));
            return page.$$eval("#view > *", (parts) => parts.map((part) => part.textContent));
        };

        await page.setInputFiles("#files", [first, second]);
        assert.deepStrictEqual(await shown(), ["LOG001.TXT", "1,2,3\n", "LOG002.TXT", "<b>4</b>\n"]);

        await page.setInputFiles("#files", [second]);
        assert.deepStrictEqual(await shown(), ["LOG002.TXT", "<b>4</b>\n"]);
    }
    finally {
        await browser.close();
    }
});
