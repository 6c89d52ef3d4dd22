#!/usr/bin/env python3
"""Rewrites library/LeftOut.props: the library's files that don't compile yet, each with its reason.

Builds library/Library.csproj, leaves out every file that has an error (the first error is its reason),
and builds again until nothing fails. Entries whose reason starts with "kept:" (a second copy of a class,
a file that can't be made to compile) are written by hand and stay.

    python3 library/leftout.py            # start from the kept entries only
    python3 library/leftout.py --resume   # start from the lists as they are
"""
import os, re, subprocess, sys, html

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
PARTS = ["library"]
ENTRY = re.compile(r'<Compile Remove="\$\(MSBuildThisFileDirectory\)([^"]+)" />\s*<!-- (.*) -->')
ERROR = re.compile(r"^(/[^(]+)\(\d+,\d+\): error (CS\d+): (.*?)(?: \[[^\]]*\])?$")


def read(part):
    with open(os.path.join(ROOT, part, "LeftOut.props"), encoding="utf-8") as fh:
        return {m.group(1): html.unescape(m.group(2)) for m in ENTRY.finditer(fh.read())}


def write(part, entries):
    lines = ["<Project>", "  <!-- Files of the library not yet built, each with its reason (library/leftout.py writes it). -->", "  <ItemGroup>"]
    for path in sorted(entries):
        reason = html.escape(entries[path].replace("--", "- -"), quote=False)
        lines.append(f'    <Compile Remove="$(MSBuildThisFileDirectory){path}" /> <!-- {reason} -->')
    lines += ["  </ItemGroup>", "</Project>", ""]
    with open(os.path.join(ROOT, part, "LeftOut.props"), "w", encoding="utf-8") as fh:
        fh.write("\n".join(lines))


def line_map():
    """A few files carry #line directives naming their .java source: errors there are reported under that name."""
    found = {}
    for part in PARTS:
        for dirpath, _, names in os.walk(os.path.join(ROOT, part)):
            for name in names:
                if name.endswith(".cs"):
                    path = os.path.join(dirpath, name)
                    with open(path, encoding="utf-8", errors="replace") as fh:
                        for java in re.findall(r'^\s*#line \d+ "([^"]+)"', fh.read(), re.M):
                            found[os.path.join(dirpath, java)] = path
    return found


def build(lines):
    proc = subprocess.run(["dotnet", "build", os.path.join(ROOT, "library", "Library.csproj"), "-v", "q", "-nologo", "-clp:NoSummary"],
                          capture_output=True, text=True)
    errors = {}
    for line in proc.stdout.splitlines():
        m = ERROR.match(line.strip())
        if m:
            path = os.path.relpath(lines.get(m.group(1), m.group(1)), ROOT)
            errors.setdefault(path, f"{m.group(2)}: {m.group(3)}")
    return proc.returncode, errors, proc.stdout


def main():
    lines = line_map()
    lists = {p: {f: r for f, r in read(p).items() if os.path.exists(os.path.join(ROOT, p, f))} for p in PARTS}
    if "--resume" not in sys.argv:
        lists = {p: {f: r for f, r in e.items() if r.startswith("kept:")} for p, e in lists.items()}
    for round_no in range(1, 200):
        for p in PARTS:
            write(p, lists[p])
        code, errors, out = build(lines)
        if code == 0:
            print(f"round {round_no}: builds; left out: " + ", ".join(f"{p[:3]} {len(lists[p])}" for p in PARTS))
            return 0
        outside = [f for f in errors if f.split(os.sep)[0] not in PARTS]
        if outside or not errors:
            print("errors outside the library (or none parsed):")
            print("\n".join(l for l in out.splitlines() if "error" in l)[:5000])
            return 1
        for f, reason in errors.items():
            part, rel = f.split(os.sep, 1)
            lists[part][rel.replace(os.sep, "/")] = reason
        print(f"round {round_no}: {len(errors)} more files left out", flush=True)
    return 1


if __name__ == "__main__":
    sys.exit(main())
