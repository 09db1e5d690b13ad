#!/bin/sh
# Browser stand-in for Help > Send Feedback: these machines have no web browser. Mono runs this
# file, found on PATH under the feedback page's own address, in place of opening the page.
echo "Browser stand-in: opened the feedback page http://www.feedback.example/ContactMe.aspx"
